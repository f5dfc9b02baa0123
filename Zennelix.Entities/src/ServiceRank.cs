#region Using Directives

using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Data.SqlTypes;

using Zennelix.Entities;

#endregion

namespace Zennelix.Entities
{
	///<summary>
	/// An object representation of the 'ServiceRank' table. [No description found the database]
	///</summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public partial class ServiceRank : ServiceRankBase
	{	
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceRank"></see> class.
		/// </summary>
		public ServiceRank()
		{
		}
		#endregion
	}
}
