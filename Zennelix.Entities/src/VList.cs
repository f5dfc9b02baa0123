using System;
using System.ComponentModel;

namespace Zennelix.Entities
{
	/// <summary>
	/// A bindable list of view entities.
	/// </summary>
	/// <typeparam name="T">The view entity type.</typeparam>
	[Serializable]
	public class VList<T> : BindingList<T>
	{
	}
}
