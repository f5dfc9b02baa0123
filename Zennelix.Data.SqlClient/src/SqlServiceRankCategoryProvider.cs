using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data; 
using Zennelix.Entities;
 
namespace Zennelix.Data.SqlClient
{
	/// <summary>
	/// Represents the IServiceRankCategoryProvider. The class is CLSCompliant.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlServiceRankCategoryProvider: SqlServiceRankCategoryProviderBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlServiceRankCategoryProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string that will be used to connect with the database.</param>
		/// <param name="useStoredProcedure">If set to <c>true</c> the provider will use Stored Procedures instead of inline dynamic queries when communicating with the database.</param>
		/// <param name="providerInvariantName">
		/// The name of the ADO.NET data provider for your database.
		/// Must be one of the supported data providers for this .NET Framework (SqlClient, OleDb, and/or ODBC). 
		///</param>
		public SqlServiceRankCategoryProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
            : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
