using System;

namespace Zennelix.Data.SqlClient
{
	///<summary>
	/// This class is the datasource for NewsType.
	///</summary>
	[CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public class SqlNewsTypeProvider : SqlNewsTypeProviderBase
	{
		#region Constructors

		/// <summary>
		/// Ctor
		/// </summary>
		public SqlNewsTypeProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}

		#endregion

	}//End Class

} // end namespace
