namespace Zennelix.Entities.Validation
{
	/// <summary>
	/// The arguments of a validation rule: the property it checks and, once broken, why.
	/// </summary>
	public class ValidationRuleArgs
	{
		private string propertyName;
		private string description;

		/// <summary>
		/// Initializes a new instance of the <see cref="ValidationRuleArgs"/> class.
		/// </summary>
		/// <param name="propertyName">The name of the property the rule checks.</param>
		public ValidationRuleArgs(string propertyName)
		{
			this.propertyName = propertyName;
		}

		/// <summary>
		/// Gets the name of the property the rule checks.
		/// </summary>
		public string PropertyName
		{
			get { return this.propertyName; }
		}

		/// <summary>
		/// Gets or sets the description of the broken rule; the rule sets it when it fails.
		/// </summary>
		public string Description
		{
			get { return this.description; }
			set { this.description = value; }
		}
	}
}
