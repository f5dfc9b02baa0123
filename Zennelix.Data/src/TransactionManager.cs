#region Using Directives
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
#endregion

namespace Zennelix.Data
{
	/// <summary>
	/// Holds the database of a connection string and the transaction the provider commands run in.
	/// </summary>
	public class TransactionManager
	{
		private Database database;
		private DbTransaction transaction;

		/// <summary>
		/// Initializes a new instance of the <see cref="TransactionManager"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string of the database.</param>
		public TransactionManager(string connectionString)
		{
			this.database = new SqlDatabase(connectionString);
		}

		/// <summary>
		/// Gets the database the transaction runs on.
		/// </summary>
		public Database Database
		{
			get { return this.database; }
		}

		/// <summary>
		/// Gets the transaction the commands run in; null while none is open.
		/// </summary>
		public DbTransaction TransactionObject
		{
			get { return this.transaction; }
		}

		/// <summary>
		/// Gets whether a transaction is open.
		/// </summary>
		public bool IsOpen
		{
			get { return this.transaction != null; }
		}
	}
}
