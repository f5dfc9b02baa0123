#region Using Directives

using System;
using Zennelix.Entities;
using Zennelix.Data;

#endregion

namespace Zennelix.Data.Bases 
{	
	#region EntityViewProviderBase

	///<summary>
	/// Base class for the EntityView &lt;Entity&gt; class, which is used for querying/filtering entities
	/// not directly mapped to a database table, such as entities returned from database views or stored procedures.
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public abstract class EntityViewProviderBase<Entity> : EntityViewProviderBaseCore<Entity> where Entity : new() {} 
	
	#endregion
} // end namespace
