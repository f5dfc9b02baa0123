/*
 * Concrete payment-history provider that adds no members, only forwarding its construction
 * settings to SqlPaymentHistoryProviderBase.
 */
using System;
using System.Data.Common;
using System.ComponentModel;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Zennelix.Data;

namespace Zennelix.Data.SqlClient
{
	/// <summary>
	/// DataObject(true) exposes this class to design-time data-binding tools as a data source.
	/// </summary>
	[DataObject(true), CLSCompliant(true)] 
	public class SqlPaymentHistoryProvider : SqlPaymentHistoryProviderBase
	{

		/// <summary>
		/// All three arguments pass unchanged to the base constructor.
		/// </summary>
		public SqlPaymentHistoryProvider(
			string connectionString, 
			bool useStoredProcedure,
			string providerInvariantName
			) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
