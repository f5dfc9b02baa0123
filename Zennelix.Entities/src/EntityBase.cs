#region Using Directives
using System;
using System.Xml.Serialization;
using Zennelix.Entities;
using Zennelix.Entities.Validation;
using Zennelix.Entities.Tracking;
#endregion

namespace Zennelix.Entities
{
	/// <summary>
	/// Encapsulates the data and logic of an Entity.
	/// </summary>
	[Serializable]	
	public abstract class EntityBase : EntityBaseCore
	{
	    /// <summary>
	    /// Protected, so only derived entity classes can construct this.
	    /// </summary>
	    protected EntityBase()
		{
		}	                   	
	}//End Class
}
