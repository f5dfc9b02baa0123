using System;

namespace Zennelix.Data.SqlClient
{
	///<summary>
	/// This class is the datasource for ChargeHistory.
	///</summary>
	[CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public class SqlChargeHistoryProvider : SqlChargeHistoryProviderBase
	{
		#region Constructors

		/// <summary>
		/// Ctor
		/// </summary>
		public SqlChargeHistoryProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}

		#endregion

	}//End Class

} // end namespace
