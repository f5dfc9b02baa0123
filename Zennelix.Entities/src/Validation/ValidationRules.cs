using System.Collections.Generic;

namespace Zennelix.Entities.Validation
{
	/// <summary>
	/// The validation rules of one object and the rules it currently breaks.
	/// </summary>
	public class ValidationRules
	{
		private object target;
		private List<ValidationRuleInfo> rules = new List<ValidationRuleInfo>();
		private BrokenRulesList brokenRules = new BrokenRulesList();

		/// <summary>
		/// Initializes a new instance of the <see cref="ValidationRules"/> class.
		/// </summary>
		/// <param name="target">The object the rules check.</param>
		public ValidationRules(object target)
		{
			this.target = target;
		}

		/// <summary>
		/// Adds a rule that checks the named property.
		/// </summary>
		public void AddRule(ValidationRuleHandler handler, string propertyName)
		{
			AddRule(handler, new ValidationRuleArgs(propertyName));
		}

		/// <summary>
		/// Adds a rule with its arguments.
		/// </summary>
		public void AddRule(ValidationRuleHandler handler, ValidationRuleArgs args)
		{
			this.rules.Add(new ValidationRuleInfo(this.target, handler, args));
		}

		/// <summary>
		/// Runs every rule and updates <see cref="BrokenRulesList"/>.
		/// </summary>
		public void CheckRules()
		{
			foreach (ValidationRuleInfo rule in this.rules)
			{
				if (rule.Invoke())
				{
					this.brokenRules.Remove(rule);
				}
				else
				{
					this.brokenRules.Add(rule);
				}
			}
		}

		/// <summary>
		/// Gets the rules broken at the last <see cref="CheckRules"/>.
		/// </summary>
		public BrokenRulesList BrokenRulesList
		{
			get { return this.brokenRules; }
		}
	}
}
