using System;

namespace Zennelix.Entities
{
	/// <summary>
	/// Value conversions of the entity keys and filter parameters.
	/// </summary>
	public static class EntityUtil
	{
		/// <summary>
		/// Converts a value, for example the text "42" or a boxed Int64, to the given type; a
		/// nullable type takes the conversion of its underlying type, and null stays null.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <param name="conversionType">The type to convert to.</param>
		public static object ChangeType(object value, Type conversionType)
		{
			if (value == null)
			{
				return null;
			}
			Type type = Nullable.GetUnderlyingType(conversionType) ?? conversionType;
			if (type.IsInstanceOfType(value))
			{
				return value;
			}
			if (type == typeof(Guid))
			{
				return new Guid(value.ToString());
			}
			return Convert.ChangeType(value, type);
		}
	}
}
