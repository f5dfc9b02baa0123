using System;

using Zennelix.Entities;

namespace Zennelix.Entities
{
	/// <summary>
	/// 	Defines the base class for an EntityKey.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public abstract class EntityKeyBase : Zennelix.Entities.EntityKeyBaseCore
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="EntityKeyBase"></see> class.
		/// </summary>
		protected EntityKeyBase() : base() {}
	}
}
