using System;

namespace Zennelix.Entities
{
	/// <summary>
	/// Gives the text of an enum field, here the column name of a *Column enum field.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class EnumTextValueAttribute : Attribute
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="EnumTextValueAttribute"/> class.
		/// </summary>
		/// <param name="text">The text of the enum field.</param>
		public EnumTextValueAttribute(string text)
		{
		}
	}
}
