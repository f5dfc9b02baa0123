using System;
using System.ComponentModel;

namespace Zennelix.Entities
{
	/// <summary>
	/// A bindable list of entities, as the providers return them.
	/// </summary>
	/// <typeparam name="T">The entity type.</typeparam>
	[Serializable]
	public class TList<T> : BindingList<T>
	{
		/// <summary>
		/// Tells the bound controls that an entity of the list has changed.
		/// </summary>
		/// <param name="entity">The changed entity.</param>
		internal void EntityChanged(T entity)
		{
			int index = IndexOf(entity);
			if (index >= 0)
			{
				ResetItem(index);
			}
		}
	}
}
