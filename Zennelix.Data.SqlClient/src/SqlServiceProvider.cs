using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Zennelix.Data;
using Zennelix.Data.Bases;
using Zennelix.Entities;
using SD = System.Data;
using Zennelix.Data.SqlClient;

namespace Zennelix.Data.SqlClient
{
	///<summary>
	/// This class is the datasource for Service.
	///</summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlServiceProvider : SqlServiceProviderBase
	{
		#region Constructors

		/// <summary>
		/// Ctor
		/// </summary>
		public SqlServiceProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}

		#endregion

	}//End Class

} // end namespace
