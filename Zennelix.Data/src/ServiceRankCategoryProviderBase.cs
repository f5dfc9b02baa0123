#region Using Directives
using System.Xml.Serialization;
using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Data.SqlClient;
#endregion

namespace Zennelix.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ServiceRankCategoryProviderBase"/> implementation.
	/// It exposes properties of type <see cref="DataRepository"/>
	/// to access the available services.
	/// </summary>
	public abstract class ServiceRankCategoryProviderBase : ServiceRankCategoryProviderBaseCore
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the ServiceRankCategoryProviderBase class.
		/// </summary>
		protected ServiceRankCategoryProviderBase() : base() {}
		
		#endregion Constructors
	} // end class
} // end namespace
