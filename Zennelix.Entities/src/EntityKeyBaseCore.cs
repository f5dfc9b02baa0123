using System;
using System.Collections;

namespace Zennelix.Entities
{
	/// <summary>
	/// 	Defines the base class of every EntityKey.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public abstract class EntityKeyBaseCore : IEntityKey
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="EntityKeyBaseCore"></see> class.
		/// </summary>
		protected EntityKeyBaseCore()
		{
		}

		/// <summary>
		/// Loads the key values from an IDictionary object.
		/// </summary>
		public abstract void Load(IDictionary values);

		/// <summary>
		/// Returns the key values as an IDictionary object.
		/// </summary>
		public abstract IDictionary ToDictionary();
	}
}
