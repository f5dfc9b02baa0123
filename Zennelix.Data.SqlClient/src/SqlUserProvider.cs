using System;

namespace Zennelix.Data.SqlClient
{
	///<summary>
	/// This class is the datasource for User.
	///</summary>
	[CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public class SqlUserProvider : SqlUserProviderBase
	{
		#region Constructors

		/// <summary>
		/// Ctor
		/// </summary>
		public SqlUserProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}

		#endregion

	}//End Class

} // end namespace
