using System;
using System.Collections.Generic;

namespace Zennelix.Entities.Tracking
{
	/// <summary>
	/// The tracked entities of the <see cref="EntityManager"/>, by tracking key. The entities are
	/// held weakly, so one nobody uses any more can be collected.
	/// </summary>
	internal static class EntityTracker
	{
		private static readonly Dictionary<string, WeakReference> entities = new Dictionary<string, WeakReference>();

		/// <summary>
		/// Returns the entity tracked under the key, or null.
		/// </summary>
		internal static IEntity Get(string key)
		{
			lock (entities)
			{
				WeakReference reference;
				return entities.TryGetValue(key, out reference) ? reference.Target as IEntity : null;
			}
		}

		/// <summary>
		/// Tracks the entity under the key, in place of any entity tracked under it before.
		/// </summary>
		internal static void Add(string key, IEntity entity)
		{
			lock (entities)
			{
				entities[key] = new WeakReference(entity);
			}
		}

		/// <summary>
		/// Stops tracking under the key; returns the entity that was tracked, or null.
		/// </summary>
		internal static IEntity Remove(string key)
		{
			lock (entities)
			{
				WeakReference reference;
				if (!entities.TryGetValue(key, out reference))
				{
					return null;
				}
				entities.Remove(key);
				return reference.Target as IEntity;
			}
		}
	}
}
