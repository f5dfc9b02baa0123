using System;

namespace Zennelix.Entities
{
	/// <summary>
	/// Builds the tracking keys of entities.
	/// </summary>
	public static class EntityLocator
	{
		/// <summary>
		/// Builds the tracking key of an entity from its type and primary key value, in the form
		/// the providers' Fill methods track entities under: "User|42".
		/// </summary>
		/// <param name="type">The entity type.</param>
		/// <param name="pkItem">The primary key value.</param>
		public static string ConstructKeyFromPkItems(Type type, object pkItem)
		{
			return type.Name + "|" + pkItem;
		}
	}
}
