using System;

namespace Zennelix.Entities
{
	/// <summary>
	/// Value conversions of the entity keys and filter parameters.
	/// </summary>
	public static class EntityUtil
	{
		/// <summary>
		/// Converts a value, for example the text "42" or a boxed Int64, to the given type (a
		/// column type, never a nullable one); null stays null.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <param name="conversionType">The type to convert to.</param>
		public static object ChangeType(object value, Type conversionType)
		{
			if (value == null)
			{
				return null;
			}
			if (conversionType == typeof(Guid))
			{
				return new Guid(value.ToString());
			}
			return Convert.ChangeType(value, conversionType);
		}
	}
}
