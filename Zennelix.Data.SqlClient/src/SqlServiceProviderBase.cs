using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Zennelix.Data;
using Zennelix.Data.Bases;
using Zennelix.Entities;

#region SqlClient Using Statements
using System.Data.SqlClient;
using SysDataCommon = System.Data.Common;
using MsSqlDataProvider = Microsoft.Practices.EnterpriseLibrary.Data.Sql;
#endregion

namespace Zennelix.Data.SqlClient
{
	/// <summary>
	/// This class is the SQL implementation of the ServiceProviderBase class
	/// used to access Sql database.
	/// </summary>
	public class SqlServiceProviderBase : ServiceProviderBase
	{

		#region Private variables
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new <see cref="SqlServiceProviderBase"/> instance.
		/// </summary>
		public SqlServiceProviderBase() {}
		/// <summary>
		/// Creates a new <see cref="SqlServiceProviderBase"/> instance.
		/// </summary>
		public SqlServiceProviderBase(String connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;			
		}
		#endregion

		#region Properties
		/// <summary>Gets or sets the connectionString for use with the class methods.
		/// </summary>
		public string ConnectionString {
			get {return  _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>Gets or sets a value indicating whether stored procedures will be used instead of SQL statements.
		/// </summary>
		public bool UseStoredProcedure {
			get {return  _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		/// <summary>Gets or sets the provider invariant name which the class should use for receiving prepared SqlParameter objects.
		/// </summary>
		public String ProviderInvariantName {
			get {return  _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		#endregion
		
		#region Delete item index methods

		#region Service_Delete

		#region DeleteByServiceID
		/// <summary>
		/// This method wrap the '<see cref="Zennelix.Data.Bases.ServiceProviderBase.Delete(TransactionManager transactionManager, System.Int32 serviceID)"/>' method.
		/// Delete Service by ServiceID.
		/// </summary>
		/// <param name="serviceID">Service's Properties </param>
		/// <returns>Returns true if operation suceeded</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 serviceID)
		{
			// A new database object is built from the connection string on every call. No
			// connection state is kept between calls.
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Service_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@ServiceID", DbType.Int32, serviceID);

			// Listeners receive the command before it runs and may inspect or change its
			// parameters.
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));

			int returnResult = 0;
			// With a transaction manager the command runs on that manager's connection and
			// transaction. Otherwise it runs on its own connection.
			if (transactionManager != null)
			{
				returnResult = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				returnResult = Utility.ExecuteNonQuery(database, commandWrapper);
			}

		// Tracking is stopped even when no row was deleted, so a cached copy is never kept for a
		// key that was asked to be removed.
		if(DataRepository.Provider.EnableEntityTracking)
		{			
			//entityTrackingKey
			String _Key = EntityLocator.ConstructKeyFromPkItems(typeof(Service), serviceID);
			EntityManager.StopTracking(_Key);
		}		
		OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

			// Zero affected rows means nothing matched the key, and the method returns false.
			if (returnResult == 0) 
			{
				commandWrapper = null;
				return false;
			}
			commandWrapper = null;
			// Any nonzero value converts to true, including -1 when row counts are not reported.
			return Convert.ToBoolean(returnResult);
		}
		#endregion

		#endregion
		
		#endregion Delete methods

		#region Customer Find/Find methods

		#region Service_Find - one index parameter
		/// <summary>
		/// Finds rows in the database using a filter.
		/// </summary>
		/// <remarks>
		/// <Para>The <paramref name="whereClause"/> specifies the column names, 
		/// 		comparison operators, and column values to use when selecting records.</Para>
		/// <Para>Specifying a filter in an SQL <c>WHERE</c> clause does not include the <c>WHERE</c> keyword.</Para>
		/// <Para>Operators such as <c>=</c>, <c>&gt;</c>, <c>&lt;</c>, and <c>LIKE</c> can be used 
		/// 		in the filter to compare a column to a value.</Para>
		/// <Para>Character and datetime values in a filter must be enclosed in single quotation marks (<c>&apos; &apos;</c>).</Para>
		/// <Para>
		/// 		This method calls the <see cref="Zennelix.Data.Bases.ServiceProviderBase.Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, System.String orderBy, System.Int32 start, System.Int32 pageLength, out System.Int32 count)"/> 
		/// 		method passing the SQL clause in the SqlFilterParameterCollection object. 
		/// </Para>
		/// <para>You can include a user-defined column in an order by clause. The user-defined column
		/// must implement the <see cref="IComparable"/> interface to determine how the column should be ordered.</para>
		/// </remarks>
		/// <param name="whereClause">This filter specifies the SQL WHERE Clause for the method.</param>
		/// <param name="start">The <paramref name="start"/> page of the principals collection.</param>
		/// <param name="pageLength">Items that you can set your amount of page.</param>
		/// <param name="count">To get the counted number of elements at the end.</param>
		/// <returns>Returns a typed collection of Service objects.</returns>
		/// <exception cref="System.ArgumentException">Occurs when an unsupported term is used in the filter.</exception>
		public override TList<Service> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// Any semicolon in the filter ends the call before the database is touched. The caller
			// then gets an empty list and a count of -1.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<Service>(); // return empty TList
			}

			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Service_Find", _useStoredProcedure);

			// @SearchUsingOR parameter
			bool searchUsingOR = false;
			// The check is case-sensitive and applies to the whole filter, so a single " OR "
			// anywhere sets @SearchUsingOR for every term. A filter that mixes AND and OR cannot
			// be expressed.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}				
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);

			// Every filter parameter is sent as DBNull unless a clause below sets it, so the
			// procedure always receives the full parameter list.
			database.AddInParameter(commandWrapper, "@ServiceID", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@UserID", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CategoryID", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ServiceNumber", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Title", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Description", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ServiceImage", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@PhoneNumber", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@PhoneNumber2", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Hits", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CommendTimes", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Price", DbType.Currency, DBNull.Value);
			database.AddInParameter(commandWrapper, "@State", DbType.Byte, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Enabled", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CreateTime", DbType.DateTime, DBNull.Value);

			// Only upper-case " AND " and " OR " split the filter, because the replace runs before
			// ToLower; a lower-case "and" stays inside one clause. Example: "Title = 'Pipe' AND
			// Hits = 5" becomes the clauses "title = 'pipe'" and "hits = 5". The values are
			// lower-cased as well.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] parameterClauses = whereClause.ToLower().Split('|');
			char[] sqlSyntaxCharacters = "=".ToCharArray();
			char[] trimCharacters = "'".ToCharArray();

			// Each clause must start with a known lower-cased column name followed by a space or
			// "=". Any other clause throws ArgumentException, and parameters set by earlier
			// clauses are discarded with the command.
			foreach (string parameterClause in parameterClauses)
			{
				if (parameterClause.Trim().StartsWith("serviceid ") || parameterClause.Trim().StartsWith("serviceid="))
				{
					// Replace removes every occurrence of the column name, including any inside
					// the value. After that the leading "=", the spaces and the single quotes are
					// stripped. Example: "serviceid = '12'" becomes "12". Other operators such as
					// ">" or "like" are not stripped and stay in the value passed to the
					// parameter.
					database.SetParameterValue(commandWrapper, "@ServiceID", parameterClause.Replace("serviceid", "").Trim().TrimStart(sqlSyntaxCharacters).Trim().Trim(trimCharacters));
				}
				else if (parameterClause.Trim().StartsWith("userid ") || parameterClause.Trim().StartsWith("userid="))
				{
					database.SetParameterValue(commandWrapper, "@UserID", parameterClause.Replace("userid", "").Trim().TrimStart(sqlSyntaxCharacters).Trim().Trim(trimCharacters));
				}
				else if (parameterClause.Trim().StartsWith("categoryid ") || parameterClause.Trim().StartsWith("categoryid="))
				{
					database.SetParameterValue(commandWrapper, "@CategoryID", parameterClause.Replace("categoryid", "").Trim().TrimStart(sqlSyntaxCharacters).Trim().Trim(trimCharacters));
				}
				else if (parameterClause.Trim().StartsWith("servicenumber ") || parameterClause.Trim().StartsWith("servicenumber="))
				{
					database.SetParameterValue(commandWrapper, "@ServiceNumber", parameterClause.Replace("servicenumber", "").Trim().TrimStart(sqlSyntaxCharacters).Trim().Trim(trimCharacters));
				}
				else if (parameterClause.Trim().StartsWith("title ") || parameterClause.Trim().StartsWith("title="))
				{
					database.SetParameterValue(commandWrapper, "@Title", parameterClause.Replace("title", "").Trim().TrimStart(sqlSyntaxCharacters).Trim().Trim(trimCharacters));
				}
				else if (parameterClause.Trim().StartsWith("description ") || parameterClause.Trim().StartsWith("description="))
				{
					database.SetParameterValue(commandWrapper, "@Description", parameterClause.Replace("description", "").Trim().TrimStart(sqlSyntaxCharacters).Trim().Trim(trimCharacters));
				}
				else if (parameterClause.Trim().StartsWith("serviceimage ") || parameterClause.Trim().StartsWith("serviceimage="))
				{
					database.SetParameterValue(commandWrapper, "@ServiceImage", parameterClause.Replace("serviceimage", "").Trim().TrimStart(sqlSyntaxCharacters).Trim().Trim(trimCharacters));
				}
				else if (parameterClause.Trim().StartsWith("phonenumber ") || parameterClause.Trim().StartsWith("phonenumber="))
				{
					database.SetParameterValue(commandWrapper, "@PhoneNumber", parameterClause.Replace("phonenumber", "").Trim().TrimStart(sqlSyntaxCharacters).Trim().Trim(trimCharacters));
				}
				else if (parameterClause.Trim().StartsWith("phonenumber2 ") || parameterClause.Trim().StartsWith("phonenumber2="))
				{
					database.SetParameterValue(commandWrapper, "@PhoneNumber2", parameterClause.Replace("phonenumber2", "").Trim().TrimStart(sqlSyntaxCharacters).Trim().Trim(trimCharacters));
				}
				else if (parameterClause.Trim().StartsWith("hits ") || parameterClause.Trim().StartsWith("hits="))
				{
					database.SetParameterValue(commandWrapper, "@Hits", parameterClause.Replace("hits", "").Trim().TrimStart(sqlSyntaxCharacters).Trim().Trim(trimCharacters));
				}
				else if (parameterClause.Trim().StartsWith("commendtimes ") || parameterClause.Trim().StartsWith("commendtimes="))
				{
					database.SetParameterValue(commandWrapper, "@CommendTimes", parameterClause.Replace("commendtimes", "").Trim().TrimStart(sqlSyntaxCharacters).Trim().Trim(trimCharacters));
				}
				else if (parameterClause.Trim().StartsWith("price ") || parameterClause.Trim().StartsWith("price="))
				{
					database.SetParameterValue(commandWrapper, "@Price", parameterClause.Replace("price", "").Trim().TrimStart(sqlSyntaxCharacters).Trim().Trim(trimCharacters));
				}
				else if (parameterClause.Trim().StartsWith("state ") || parameterClause.Trim().StartsWith("state="))
				{
					database.SetParameterValue(commandWrapper, "@State", parameterClause.Replace("state", "").Trim().TrimStart(sqlSyntaxCharacters).Trim().Trim(trimCharacters));
				}
				else if (parameterClause.Trim().StartsWith("enabled ") || parameterClause.Trim().StartsWith("enabled="))
				{
					database.SetParameterValue(commandWrapper, "@Enabled", parameterClause.Replace("enabled", "").Trim().TrimStart(sqlSyntaxCharacters).Trim().Trim(trimCharacters));
				}
				else if (parameterClause.Trim().StartsWith("createtime ") || parameterClause.Trim().StartsWith("createtime="))
				{
					database.SetParameterValue(commandWrapper, "@CreateTime", parameterClause.Replace("createtime", "").Trim().TrimStart(sqlSyntaxCharacters).Trim().Trim(trimCharacters));
				}
				else 
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + parameterClause);
			}

			IDataReader reader = null;

			TList<Service> tmp = new TList<Service>();
			try 
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));

				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}				
				
				// Paging here happens while reading, using start and pageLength. The count comes
				// from a second result set, and stays -1 if the command returns none.
				ServiceProviderBaseCore.Fill(reader, tmp, start, pageLength);
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));
			}
			finally 
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmp;
		}
		#endregion

		#region Service_FindDynamic
		/// <summary>
		/// Finds rows in the database using a dynamic procedure.
		/// The Procedure must exist in the Database.
		/// </summary>
		/// <remarks>
		/// <Para>The <paramref name="orderBy"/> specifies the sort criteria for the rows in the database.</Para>
		/// <Para>The <paramref name="parameters"/> specifies the column name(s) (along with their beginning and ending value) to seach for.</Para>
		/// <Para>The contents of the <paramref name="orderBy"/> parameter are appended to the contents of the <c>ORDER BY</c> clause.</Para> 
		/// </remarks>
		/// <param name="parameters">A parameters collection containing the columns and their appropriate values to search for.</param>
		/// <param name="orderBy">This value specifices what columns to sort the resulting rows by.</param>
		/// <param name="start">The <paramref name="start"/> page of the principals collection.</param>
		/// <param name="pageLength">Items that you can set your amount of page.</param>
		/// <param name="count">Count of elements.</param>
		/// <returns>Returns a typed collection of Service objects.</returns>
		public override TList<Service> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			// Filters, sort order and paging all go into the command built here. That is why the
			// rows below are read without any skipping.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Service_Find_Dynamic", typeof(ServiceColumn), parameters, orderBy, start, pageLength);
			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					// Parameter names and DbTypes come from the filter collection, and must match
					// the placeholders the command builder wrote for the same collection.
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
				}
			}

			TList<Service> tmp = new TList<Service>();
			IDataReader reader = null;
			try 
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				ServiceProviderBaseCore.Fill(reader, tmp, 0, System.Int32.MaxValue);
				// The number of rows read is the fallback count. It is replaced only when a second
				// result set supplies a total.
				count = tmp.Count;
				
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));
			}
			finally 
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmp;
		}
		#endregion

		#endregion

		#region Customer GetAll methods

		#region Service_GetAll

		#region GetAll
		/// <summary>
		/// Gets All Service objects.
		/// </summary>
		/// <param name="start">The <paramref name="start"/> page of the principals collection.</param>
		/// <param name="pageLength">Items that you can set your amount of page.</param>
		/// <param name="count">Count of elements.</param>
		/// <returns>Returns a typed collection of Service objects.</returns>
		public override TList<Service> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Service_Get_List", _useStoredProcedure);

			IDataReader reader = null;

			TList<Service> tmp = new TList<Service>();
			try 
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", tmp));

				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}				
				
				ServiceProviderBaseCore.Fill(reader, tmp, start, pageLength);
				// The count stays -1 unless the procedure returns a second result set with a
				// total.
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", tmp));
			}
			finally 
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmp;
		} 
		#endregion

		#endregion

		#endregion
		
		#region Customer GetPaged methods
		#region Service_GetPaged

		#region Service_GetPaged

		#region GetPaged
		/// <summary>
		///	Get total rows from the database. Overrides BusinessObjectBase.GetAll
		/// </summary>
		/// <param name="whereClause">This filter specifies the SQL WHERE Clause for the method.</param>
		/// <param name="orderBy">This value specifices what columns to sort the resulting rows by.</param>
		/// <param name="start">The <paramref name="start"/> page of the principals collection.</param>
		/// <param name="pageLength">Items that you can set your amount of page.</param>
		/// <param name="count">Count of elements.</param>
		/// <returns>Returns a typed collection of Service objects.</returns>
		public override TList<Service> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Service_GetPaged", _useStoredProcedure);
			// The where and order-by text are passed through unchanged as parameters. Paging is
			// done by the procedure, with start used as the page index, not as a row offset.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;

			TList<Service> tmp = new TList<Service>();
			try 
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", tmp));

				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				ServiceProviderBaseCore.Fill(reader, tmp, 0, Int32.MaxValue);
				// The rows read are the fallback count. The second result set, when present, holds
				// the total across all pages.
				count = tmp.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
			}
			catch (Exception)
			{
				
            	// A bare throw keeps the original stack trace for the caller.
            	throw;
			}
            finally 
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmp;
		}
		#endregion

		#endregion

		#endregion

		#endregion

		#region Customer GetByIndex methods

		#region Service_GetByServiceID

		#region GetByServiceID
		/// <summary>
		/// Gets a row from the database by its primary key.
		/// </summary>
		/// <param name="serviceID"></param>
		/// <param name="start">The <paramref name="start"/> page of the principals collection.</param>
		/// <param name="pageLength">Items that you can set your amount of page.</param>
		/// <param name="count">Count of elements.</param>
		/// <returns>Returns a Service object.</returns>		
		public override Service GetByServiceID(TransactionManager transactionManager, int serviceID, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Service_GetByServiceID", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@ServiceID", DbType.Int32, serviceID);

			IDataReader reader = null;
			TList<Service> tmp = new TList<Service>();

			try 
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByServiceID", tmp));

				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// The key lookup still applies start and pageLength while reading, so a page that
				// skips the row gives null.
				ServiceProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByServiceID", tmp));
			}
			finally 
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			#region Debugging Details
			// No row gives null. More than one row for the key throws DataException, since a
			// primary key lookup must match at most one row.
			if (tmp.Count == 1)
			{
				return tmp[0];
			}
			else if (tmp.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
			#endregion
		}
		#endregion

		#endregion

		#endregion

		#region _Bulk methods

		#region BulkInsert

		/// <summary>	
		/// Inserts a collection of Service objects into the database using SQL Bulk Copy.
		/// </summary>
		/// <param name="entities">The collection of entities to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, Zennelix.Entities.TList<Service> entities)
		{
			SqlBulkCopy bulkCopy = null;
			// The open transaction's connection is used only when the manager reports IsOpen.
			// Otherwise the bulk copy opens its own connection and runs outside any transaction.
			// The "as" casts yield null if the transaction is not a SQL Server one.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce table constraints during the copy
				// instead of skipping them.
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			// The copy is given 360 seconds, that is six minutes, before it is abandoned.
			bulkCopy.BulkCopyTimeout = 360; //Sets the timeout the operation should wait (in seconds) before terminating the attempt.
			bulkCopy.DestinationTableName = "Service";

			DataTable dataTable = new DataTable();
			DataColumn dataColumn;

			// ServiceID is copied from each entity, so the values in the collection are what gets
			// written. The columns below mirror the table's column names and types, and the
			// nullability flags must match the table.
			dataColumn = dataTable.Columns.Add("ServiceID", typeof(System.Int32));
			dataColumn.AllowDBNull = false;

			dataColumn = dataTable.Columns.Add("UserID", typeof(System.Int32));
			dataColumn.AllowDBNull = false;

			dataColumn = dataTable.Columns.Add("CategoryID", typeof(System.Int32));
			dataColumn.AllowDBNull = false;

			dataColumn = dataTable.Columns.Add("ServiceNumber", typeof(System.String));
			dataColumn.AllowDBNull = true;

			dataColumn = dataTable.Columns.Add("Title", typeof(System.String));
			dataColumn.AllowDBNull = false;

			dataColumn = dataTable.Columns.Add("Description", typeof(System.String));
			dataColumn.AllowDBNull = true;

			dataColumn = dataTable.Columns.Add("ServiceImage", typeof(System.String));
			dataColumn.AllowDBNull = false;

			dataColumn = dataTable.Columns.Add("PhoneNumber", typeof(System.String));
			dataColumn.AllowDBNull = false;

			dataColumn = dataTable.Columns.Add("PhoneNumber2", typeof(System.String));
			dataColumn.AllowDBNull = true;

			dataColumn = dataTable.Columns.Add("Hits", typeof(System.Int32));
			dataColumn.AllowDBNull = false;

			dataColumn = dataTable.Columns.Add("CommendTimes", typeof(System.Int32));
			dataColumn.AllowDBNull = false;

			dataColumn = dataTable.Columns.Add("Price", typeof(System.Decimal));
			dataColumn.AllowDBNull = false;

			dataColumn = dataTable.Columns.Add("State", typeof(System.Byte));
			dataColumn.AllowDBNull = false;

			dataColumn = dataTable.Columns.Add("Enabled", typeof(System.Boolean));
			dataColumn.AllowDBNull = false;

			dataColumn = dataTable.Columns.Add("CreateTime", typeof(System.DateTime));
			dataColumn.AllowDBNull = false;

			// Mappings are by name, so the column order of the DataTable does not have to match
			// the table.
			bulkCopy.ColumnMappings.Add("ServiceID", "ServiceID");
			bulkCopy.ColumnMappings.Add("UserID", "UserID");
			bulkCopy.ColumnMappings.Add("CategoryID", "CategoryID");
			bulkCopy.ColumnMappings.Add("ServiceNumber", "ServiceNumber");
			bulkCopy.ColumnMappings.Add("Title", "Title");
			bulkCopy.ColumnMappings.Add("Description", "Description");
			bulkCopy.ColumnMappings.Add("ServiceImage", "ServiceImage");
			bulkCopy.ColumnMappings.Add("PhoneNumber", "PhoneNumber");
			bulkCopy.ColumnMappings.Add("PhoneNumber2", "PhoneNumber2");
			bulkCopy.ColumnMappings.Add("Hits", "Hits");
			bulkCopy.ColumnMappings.Add("CommendTimes", "CommendTimes");
			bulkCopy.ColumnMappings.Add("Price", "Price");
			bulkCopy.ColumnMappings.Add("State", "State");
			bulkCopy.ColumnMappings.Add("Enabled", "Enabled");
			bulkCopy.ColumnMappings.Add("CreateTime", "CreateTime");
			DataRow row;

			foreach (Service entity in entities)
			{
				// Only entities in the Added state are copied. Modified, deleted and unchanged
				// entities in the collection are skipped without notice.
				if (entity.EntityState == EntityState.Added)
				{
					row = dataTable.NewRow();
					row["ServiceID"] = entity.ServiceID;
					row["UserID"] = entity.UserID;
					row["CategoryID"] = entity.CategoryID;
					row["ServiceNumber"] = entity.ServiceNumber;
					row["Title"] = entity.Title;
					row["Description"] = entity.Description;
					row["ServiceImage"] = entity.ServiceImage;
					row["PhoneNumber"] = entity.PhoneNumber;
					row["PhoneNumber2"] = entity.PhoneNumber2;
					row["Hits"] = entity.Hits;
					row["CommendTimes"] = entity.CommendTimes;
					row["Price"] = entity.Price;
					row["State"] = entity.State;
					row["Enabled"] = entity.Enabled;
					row["CreateTime"] = entity.CreateTime;

					dataTable.Rows.Add(row);
				}
			}

			// All rows are sent in one WriteToServer call. If it throws, no entity has been
			// accepted yet.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}

			// Changes are accepted only after the write returns, so a failed copy leaves the
			// entities in the Added state and the call can be repeated.
			foreach (Service entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}

		#endregion

		#endregion

		#region Service_Insert

		#region Insert Methods

		/// <summary>	
		/// Inserts a Service object into the database using a stored procedure.
		/// </summary>
		/// <param name="entity">The Service object to insert.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, Service entity)
		{			
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Service_Insert", _useStoredProcedure);
			// ServiceID is an output parameter of size 4 (an Int32), filled by the procedure. Any
			// value already on the entity is ignored.
			database.AddOutParameter(commandWrapper, "@ServiceID", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@UserID", DbType.Int32, entity.UserID);
			database.AddInParameter(commandWrapper, "@CategoryID", DbType.Int32, entity.CategoryID);
			database.AddInParameter(commandWrapper, "@ServiceNumber", DbType.AnsiString, entity.ServiceNumber);
			database.AddInParameter(commandWrapper, "@Title", DbType.String, entity.Title);
			database.AddInParameter(commandWrapper, "@Description", DbType.AnsiString, entity.Description);
			database.AddInParameter(commandWrapper, "@ServiceImage", DbType.AnsiString, entity.ServiceImage);
			database.AddInParameter(commandWrapper, "@PhoneNumber", DbType.AnsiString, entity.PhoneNumber);
			database.AddInParameter(commandWrapper, "@PhoneNumber2", DbType.AnsiString, entity.PhoneNumber2);
			database.AddInParameter(commandWrapper, "@Hits", DbType.Int32, entity.Hits);
			database.AddInParameter(commandWrapper, "@CommendTimes", DbType.Int32, entity.CommendTimes);
			database.AddInParameter(commandWrapper, "@Price", DbType.Currency, entity.Price);
			database.AddInParameter(commandWrapper, "@State", DbType.Byte, entity.State);
			database.AddInParameter(commandWrapper, "@Enabled", DbType.Boolean, entity.Enabled);
			database.AddInParameter(commandWrapper, "@CreateTime", DbType.DateTime, entity.CreateTime);

			int returnResult = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			if (transactionManager != null)
			{
				returnResult = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				returnResult = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// The new key is read only after execution. The cast throws if the procedure leaves
			// the output parameter as DBNull.
			entity.ServiceID = (System.Int32)database.GetParameterValue(commandWrapper, "@ServiceID");
			// Accepting changes marks the entity as saved, so a later save on the same entity goes
			// through as an update.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			// Any nonzero affected-row result, including -1 when row counts are not reported,
			// converts to true.
			return Convert.ToBoolean(returnResult);
		}
		#endregion

		#endregion

		#region Service_Update

		#region Update Methods

		/// <summary>	
		/// Updates an existing Service object.
		/// </summary>
		/// <param name="entity">The Service object to update.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, Service entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Service_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@ServiceID", DbType.Int32, entity.ServiceID);
			database.AddInParameter(commandWrapper, "@UserID", DbType.Int32, entity.UserID);
			database.AddInParameter(commandWrapper, "@CategoryID", DbType.Int32, entity.CategoryID);
			database.AddInParameter(commandWrapper, "@ServiceNumber", DbType.AnsiString, entity.ServiceNumber);
			database.AddInParameter(commandWrapper, "@Title", DbType.String, entity.Title);
			database.AddInParameter(commandWrapper, "@Description", DbType.AnsiString, entity.Description);
			database.AddInParameter(commandWrapper, "@ServiceImage", DbType.AnsiString, entity.ServiceImage);
			database.AddInParameter(commandWrapper, "@PhoneNumber", DbType.AnsiString, entity.PhoneNumber);
			database.AddInParameter(commandWrapper, "@PhoneNumber2", DbType.AnsiString, entity.PhoneNumber2);
			database.AddInParameter(commandWrapper, "@Hits", DbType.Int32, entity.Hits);
			database.AddInParameter(commandWrapper, "@CommendTimes", DbType.Int32, entity.CommendTimes);
			database.AddInParameter(commandWrapper, "@Price", DbType.Currency, entity.Price);
			database.AddInParameter(commandWrapper, "@State", DbType.Byte, entity.State);
			database.AddInParameter(commandWrapper, "@Enabled", DbType.Boolean, entity.Enabled);
			database.AddInParameter(commandWrapper, "@CreateTime", DbType.DateTime, entity.CreateTime);
			
			int returnResult = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			
			if (transactionManager != null)
			{
				returnResult = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				returnResult = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The cached copy is dropped after the write, so later lookups by this key do not get
			// the state from before the update.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// Accepting changes happens whether or not a row was updated. The result below is the
			// only sign that nothing matched.
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			
			return Convert.ToBoolean(returnResult);
		}
		#endregion

		#endregion

	}
}
