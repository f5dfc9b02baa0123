using System;
using System.Resources;
using Zennelix.Entities.Validation;

namespace Zennelix.Entities.Validation
{
	/// <summary>
	/// Store information about a broken validation rule.
	/// </summary>
	[Serializable()]
	public class BrokenRule
	{
		private string _ruleName;
		private string _description;
		private string _property;

		private BrokenRule()
		{
		}
		
		/// <summary>
		/// Copies name, description and property from the rule, so later changes to the rule do not
		/// affect this record.
		/// </summary>
		internal BrokenRule(ValidationRuleInfo rule)
		{
			this._ruleName = rule.RuleName;
			this._description = rule.ValidationRuleArgs.Description;
			this._property = rule.ValidationRuleArgs.PropertyName;
		}
	
		/// <summary>
		/// Gets the name of the broken rule.
		/// </summary>		
		public string RuleName
		{
			get { return this._ruleName; }
		}

		/// <summary>
		/// Gets the description of the rule.
		/// </summary>
		public string Description
		{
			get { return this._description; }
		}

		/// <summary>
		/// Gets the name of the property responsible for the 
		/// past validation.
		/// </summary>
		public string Property
		{
			get { return this._property; }			
		}
	}
}
