using System;
using System.Text;

namespace Zennelix.Entities
{
	/// <summary>
	/// Builds the tracking keys of entities.
	/// </summary>
	public static class EntityLocator
	{
		/// <summary>
		/// Builds the tracking key of an entity from its type and primary key values, in the form
		/// the providers' Fill methods track entities under: "User|42".
		/// </summary>
		/// <param name="type">The entity type.</param>
		/// <param name="pkItems">The primary key values, in key order.</param>
		public static string ConstructKeyFromPkItems(Type type, params object[] pkItems)
		{
			StringBuilder key = new StringBuilder(type.Name);
			foreach (object pkItem in pkItems)
			{
				key.Append("|").Append(pkItem);
			}
			return key.ToString();
		}
	}
}
