#region Using Directives
using System;
#endregion

namespace Zennelix.Data.Bases
{
	/// <summary>
	/// Base class of the view providers.
	/// </summary>
	/// <typeparam name="Entity">The view entity type.</typeparam>
	[Serializable]
	public abstract class EntityViewProviderBaseCore<Entity> where Entity : new()
	{
	}
}
