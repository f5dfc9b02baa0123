using System;

namespace Zennelix.Data.SqlClient
{
	///<summary>
	/// This class is the datasource for IUser.
	///</summary>
	[CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public class SqlIUserProvider : SqlIUserProviderBase
	{
		#region Constructors

		/// <summary>
		/// Ctor
		/// </summary>
		public SqlIUserProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}

		#endregion

	}//End Class

} // end namespace
