#region Using Directives

using System;

using Zennelix.Data;
using Zennelix.Data.Bases;
using Zennelix.Entities;

#endregion

namespace Zennelix.Data.SqlClient
{
	///<summary>
	/// This class is the provider-implementation used to access and modify data in the ServiceCategory table in a Microsoft SQL Server 2005 Database. 
	/// The class inherits from the <see cref="SqlServiceCategoryProviderBase"/> and can be considered a factory entry point used to access and modify data in various
	/// derived classes.<br/>
	/// This object supports the Zennelix framework and works closely with the following classes:<br/>
	/// <seealso cref="Zennelix.Entities.ServiceCategory"/>
	/// <seealso cref="Zennelix.Data.Bases.ServiceCategoryProviderBase"/>
	/// <seealso cref="Zennelix.Data.SqlClient.SqlServiceCategoryProvider"/>
	/// <seealso cref="Zennelix.Data.SqlClient.SqlServiceCategoryProviderBase"/>
	/// <seealso cref="Zennelix.Data.SqlClient.SqlDataProvider"/>
	/// </summary>
	[System.CLSCompliant(true),
	System.ComponentModel.DataObject]
	public class SqlServiceCategoryProvider : SqlServiceCategoryProviderBase
	{
	
		#region Constructor
		///<summary>
		/// Creates a new <see cref="SqlServiceCategoryProvider"/> instance.
		///</summary>
		///<param name="connectionString">The database connection string to use.</param>
		///<param name="useStoredProcedure">True to use stored procedures for executing database commands. False to use inline parameterized SQL strings.</param>
		///<param name="providerInvariantName">The provider invariant name of SqlClient.</param>
		public SqlServiceCategoryProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
	}
}
