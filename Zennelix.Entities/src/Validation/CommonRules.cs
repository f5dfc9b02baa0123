namespace Zennelix.Entities.Validation
{
	/// <summary>
	/// The validation rules the entities use.
	/// </summary>
	public static class CommonRules
	{
		/// <summary>
		/// Holds when the property named by <paramref name="e"/> is not null.
		/// </summary>
		public static bool NotNull(object target, ValidationRuleArgs e)
		{
			if (GetValue(target, e.PropertyName) == null)
			{
				e.Description = e.PropertyName + " can not be null.";
				return false;
			}
			return true;
		}

		/// <summary>
		/// Holds when the string property named by <paramref name="e"/> is null or no longer than
		/// <see cref="MaxLengthRuleArgs.MaxLength"/>.
		/// </summary>
		public static bool StringMaxLength(object target, ValidationRuleArgs e)
		{
			int maxLength = ((MaxLengthRuleArgs)e).MaxLength;
			string value = (string)GetValue(target, e.PropertyName);
			if (value != null && value.Length > maxLength)
			{
				e.Description = e.PropertyName + " can not be longer than " + maxLength + " characters.";
				return false;
			}
			return true;
		}

		private static object GetValue(object target, string propertyName)
		{
			return target.GetType().GetProperty(propertyName).GetValue(target, null);
		}

		/// <summary>
		/// The arguments of <see cref="StringMaxLength"/>.
		/// </summary>
		public class MaxLengthRuleArgs : ValidationRuleArgs
		{
			private int maxLength;

			/// <summary>
			/// Initializes a new instance of the <see cref="MaxLengthRuleArgs"/> class.
			/// </summary>
			/// <param name="propertyName">The name of the property the rule checks.</param>
			/// <param name="maxLength">The greatest length allowed.</param>
			public MaxLengthRuleArgs(string propertyName, int maxLength)
				: base(propertyName)
			{
				this.maxLength = maxLength;
			}

			/// <summary>
			/// Gets the greatest length allowed.
			/// </summary>
			public int MaxLength
			{
				get { return this.maxLength; }
			}
		}
	}
}
