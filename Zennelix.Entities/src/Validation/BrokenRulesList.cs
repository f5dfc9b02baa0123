using System;
using System.Text;
using System.ComponentModel;

namespace Zennelix.Entities.Validation
{
    /// <summary>
    /// A list of broken validation rules.
    /// </summary>
    [Serializable()]
    public class BrokenRulesList : BindingList<BrokenRule>
    {
        /// <summary>
        /// Returns the first broken rule for the specified property.
        /// </summary>
        /// <param name="property">Property name to match</param>
        /// <returns>BrokenRule, or <see langword="null"/> if no broken rule for property.</returns>
        public BrokenRule GetFirstBrokenRule(string property)
        {
            // Returns the first match in list order, or null if none matches.
            foreach (BrokenRule r in this)
            {
                if (r.Property == property)
                {
                    return r;
                }
            }
            return null;
        }

        internal BrokenRulesList()
        { }

        /// <summary>
        /// Any earlier entry with the same rule name is replaced, so each rule appears at most
        /// once.
        /// </summary>
        internal void Add(ValidationRuleInfo rule)
        {
            Remove(rule);
            base.Add(new BrokenRule(rule));
        }

        internal void Remove(ValidationRuleInfo rule)
        {
            // Scans from the end and removes only the first match it finds.
            for (int index = Count - 1; index >= 0; index--)
            {
                if (this[index].RuleName == rule.RuleName)
                {
                    RemoveAt(index);
                    return;
                }
            }
        }

        /// <summary>
        /// Gets a string representation for all the broken rule descriptions for the specified property.
        /// </summary>
        /// <param name="propertyName">Property name, null/blank to return broken rules descriptions for all properties.</param>
        public string GetPropertyErrorDescriptions(string propertyName)
        {
            StringBuilder sb = new StringBuilder();
            bool first = true;
            foreach (BrokenRule r in this)
            {
                // A null or empty name matches every property; otherwise Property must be
                // non-null.
                if (string.IsNullOrEmpty(propertyName) || r.Property.Equals(propertyName))
                {
                    // Descriptions are joined by newlines, with no trailing newline; an empty list
                    // gives an empty string.
                    if (first)
                        first = false;
                    else
                        sb.Append(Environment.NewLine);
                    sb.Append(r.Description);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Return a string representation of all broken rules.
        /// </summary>
        public override string ToString()
        {
            return this.GetPropertyErrorDescriptions(null);
        }
    }
}
