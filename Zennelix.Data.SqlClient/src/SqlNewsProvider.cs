#region Using Directives

using System;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlTypes;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Zennelix.Data;
using Zennelix.Data.Bases;
using Zennelix.Entities;

#endregion Using Directives

namespace Zennelix.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the NewsProviderBase class.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlNewsProvider: SqlNewsProviderBase
	{
		/// <summary>
		/// Initializes a new instance of the Zennelix.Data.SqlClient.SqlNewsProvider class.
		/// </summary>
		public SqlNewsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
