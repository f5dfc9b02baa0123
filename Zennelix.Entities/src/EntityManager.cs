using System;
using Zennelix.Entities.Tracking;

namespace Zennelix.Entities
{
	/// <summary>
	/// Hands out the entities read from the database, one instance per tracking key
	/// ("Type|pk", see <see cref="EntityLocator"/>), while entity tracking is enabled.
	/// </summary>
	public static class EntityManager
	{
		/// <summary>
		/// Gets whether a tracked entity stays tracked once it is changed; it does not, so a
		/// changed instance is never handed out again as if it were the stored row.
		/// </summary>
		public static bool TrackChangedEntities
		{
			get { return false; }
		}

		/// <summary>
		/// Returns the entity tracked under <paramref name="key"/>, or a new one made by the
		/// entity factory (and tracked under the key when the locator is enabled).
		/// </summary>
		/// <typeparam name="T">The entity type.</typeparam>
		/// <param name="key">The tracking key, for example "User|42".</param>
		/// <param name="typeString">The type name passed to the entity factory.</param>
		/// <param name="entityFactoryType">The <see cref="IEntityFactory"/> type.</param>
		/// <param name="isLocatorEnabled">Whether entities are tracked.</param>
		public static T LocateOrCreate<T>(string key, string typeString, Type entityFactoryType, bool isLocatorEnabled) where T : class, IEntity, new()
		{
			if (isLocatorEnabled)
			{
				T tracked = EntityTracker.Get(key) as T;
				if (tracked != null)
				{
					return tracked;
				}
			}

			IEntityFactory factory = (IEntityFactory)Activator.CreateInstance(entityFactoryType);
			T entity = (T)factory.CreateEntity(typeString, typeof(T));

			if (isLocatorEnabled)
			{
				entity.EntityTrackingKey = key;
				entity.IsEntityTracked = true;
				EntityTracker.Add(key, entity);
			}
			return entity;
		}

		/// <summary>
		/// Stops tracking the entity held under <paramref name="key"/>, if any.
		/// </summary>
		/// <param name="key">The tracking key.</param>
		public static void StopTracking(string key)
		{
			IEntity entity = EntityTracker.Remove(key);
			if (entity != null)
			{
				entity.IsEntityTracked = false;
			}
		}
	}
}
