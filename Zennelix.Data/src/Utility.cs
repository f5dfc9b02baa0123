#region Using Directives
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

namespace Zennelix.Data
{
	/// <summary>
	/// Runs the provider commands, on their own connection or within a transaction.
	/// </summary>
	public static class Utility
	{
		/// <summary>
		/// Runs the command on its own connection; the reader closes the connection when it is closed.
		/// </summary>
		public static IDataReader ExecuteReader(Database database, DbCommand dbCommand)
		{
			return database.ExecuteReader(dbCommand);
		}

		/// <summary>
		/// Runs the command within the transaction of the <see cref="TransactionManager"/>.
		/// </summary>
		public static IDataReader ExecuteReader(TransactionManager transactionManager, DbCommand dbCommand)
		{
			return transactionManager.Database.ExecuteReader(dbCommand, transactionManager.TransactionObject);
		}

		/// <summary>
		/// Runs the command on its own connection; returns the rows affected.
		/// </summary>
		public static int ExecuteNonQuery(Database database, DbCommand dbCommand)
		{
			return database.ExecuteNonQuery(dbCommand);
		}

		/// <summary>
		/// Runs the command within the transaction of the <see cref="TransactionManager"/>; returns
		/// the rows affected.
		/// </summary>
		public static int ExecuteNonQuery(TransactionManager transactionManager, DbCommand dbCommand)
		{
			return transactionManager.Database.ExecuteNonQuery(dbCommand, transactionManager.TransactionObject);
		}
	}
}
