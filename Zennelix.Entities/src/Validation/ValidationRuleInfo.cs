namespace Zennelix.Entities.Validation
{
	/// <summary>
	/// A validation rule bound to its target object and arguments.
	/// </summary>
	public class ValidationRuleInfo
	{
		private object target;
		private ValidationRuleHandler handler;
		private ValidationRuleArgs args;
		private string ruleName;

		/// <summary>
		/// Initializes a new instance of the <see cref="ValidationRuleInfo"/> class.
		/// </summary>
		/// <param name="target">The object the rule checks.</param>
		/// <param name="handler">The rule method.</param>
		/// <param name="args">The rule arguments.</param>
		public ValidationRuleInfo(object target, ValidationRuleHandler handler, ValidationRuleArgs args)
		{
			this.target = target;
			this.handler = handler;
			this.args = args;
			// One name per rule method and property, e.g. "StringMaxLength!UserName", so the
			// broken rules list holds each rule once.
			this.ruleName = handler.Method.Name + "!" + args.PropertyName;
		}

		/// <summary>
		/// Gets the name of the rule.
		/// </summary>
		public string RuleName
		{
			get { return this.ruleName; }
		}

		/// <summary>
		/// Gets the arguments of the rule.
		/// </summary>
		public ValidationRuleArgs ValidationRuleArgs
		{
			get { return this.args; }
		}

		/// <summary>
		/// Runs the rule; true when it holds.
		/// </summary>
		public bool Invoke()
		{
			return this.handler(this.target, this.args);
		}
	}
}
