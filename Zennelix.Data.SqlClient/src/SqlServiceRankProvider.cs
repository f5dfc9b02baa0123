/*
 * Reads and writes ServiceRank rows in SQL Server through Enterprise Library's SqlDatabase,
 * building each command through StoredProcedureProvider.GetCommandWrapper. Every data method
 * creates its own SqlDatabase from the stored connection string. It runs the command on the
 * caller's TransactionManager when one is given, otherwise directly on the database, and brackets
 * the call with OnDataRequesting and OnDataRequested. Reads fill a TList through
 * ServiceRankProviderBaseCore.Fill and take the total row count from a second result set when the
 * command returns one. Writes call AcceptChanges on the entities they persist, and Delete and
 * Update also drop the affected entity from EntityManager tracking when tracking is enabled. A
 * small subclass adds only the three-argument constructor and the DataObject attribute.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Zennelix;
using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Data.Bases;

namespace Zennelix.Data.SqlClient
{
	///<summary>
	/// This class is the Sql Server implementation of the ServiceRankProviderBase class that is 
	/// used to navigate and manage instances of the ServiceRank entity.
	///</summary>
	public class SqlServiceRankProviderBase : ServiceRankProviderBase
	{
		#region Declarations
	
		/// <summary>
		/// Read by every data method, each of which builds a fresh SqlDatabase (and BulkInsert a
		/// SqlBulkCopy) from it, so a change through ConnectionString applies from the next call
		/// on.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// Passed to GetCommandWrapper by every method except the dynamic Find, which builds its
		/// command from the filter collection instead.
		/// </summary>
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		
		#endregion
		
		#region Constructors
		/// <summary>
		/// Leaves the connection string null and the stored-procedure flag false, so
		/// ConnectionString must be set before any data method runs, since each one constructs a
		/// SqlDatabase from it.
		/// </summary>
		public SqlServiceRankProviderBase()
		{
		}
		
		/// <summary>
		/// Only stores the three values; no connection is opened until a data method is called.
		/// </summary>
		public SqlServiceRankProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		#endregion

		#region Properties
		
		/// <summary>
		/// Gets or sets the connection string that this instance uses to connect to the datasource.
		/// <value>The database connection string.</value>
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>
		/// Gets or sets a boolean value that specifies whether or not to use stored procedures
		/// when querying the database.
		/// </summary>
		/// <value><c>true</c> if stored procedures should be used; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		#endregion
		
		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="serviceRankID">Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public override bool Delete(TransactionManager transactionManager, int serviceRankID)
		{
			// A new SqlDatabase per call means no connection state is shared between calls on this
			// provider.
			Database database = new SqlDatabase(_connectionString);
			
			// The primary key is the only parameter, so at most the row with that key is targeted.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceRank_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@ServiceRankID", DbType.Int32, serviceRankID);
			
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;
			// With a TransactionManager the delete joins the caller's transaction, so it can still
			// be rolled back there; without one it runs on its own connection.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
	
			// Stop tracking this instance
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The tracking key is built from the entity type and the key value alone, so
				// tracking is dropped even if no row was deleted.
				var _key = Zennelix.Entities.EntityLocator.ConstructKeyFromPkItems(typeof(ServiceRank), serviceRankID);
				Zennelix.Entities.EntityManager.StopTracking(_key);
			}
			
			// Raised only after the command and the tracking step complete without throwing.
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

			// Zero affected rows means nothing matched the key and gives false; any other count
			// gives true through the conversion below.
			if (results == 0)
				return false;
			else
				commandWrapper = null;

			// Convert.ToBoolean maps every non-zero count to true, for example 1 deleted row
			// returns true.
			return Convert.ToBoolean(results);
		}
		
		#endregion Delete Methods

		#region Find Methods
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the WHERE clause which is appended to the SELECT sql statement.</param>
		/// <param name="start">The index of the first object to return a TList as the result set of the Find operation.</param>
		/// <param name="pageLength">Specifies the number of rows to return in the TList as the result set of the Find operation.</param>
		/// <param name="count">Returns the number of rows that match the filter.</param>
		/// <returns>Returns A <see cref="TList&lt;ServiceRank&gt;"/> instance.</returns>
		/// <remarks>This method could be used to implement paging functionality in a GridView.</remarks>
		public override TList<ServiceRank> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Stays -1 when the clause is rejected below or when the command returns no count
			// result set.
			count = -1;
			// Prevent SQL Injection
			if (whereClause.IndexOf(";") > -1)
				return new TList<ServiceRank>();
			
			// Only reached for a clause without ';'; a null whereClause has already thrown a
			// NullReferenceException at the IndexOf check.
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceRank_Find", _useStoredProcedure);
			bool _searchUsingOR = false;
			// The test is case-sensitive and runs before lowercasing, so only an uppercase " OR "
			// switches the search to OR mode; " or " is never split and is left inside its
			// fragment.
			if(whereClause.IndexOf(" OR ") > 0)
			{
				_searchUsingOR = true;
			}
			// All eight column parameters start as DBNull, and only those named in the clause
			// receive a value in the loop below.
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, _searchUsingOR);
			database.AddInParameter(commandWrapper, "@ServiceRankID", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ServiceRankCategoryID", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ServiceID", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Price", DbType.Currency, DBNull.Value);
			database.AddInParameter(commandWrapper, "@StartTime", DbType.DateTime, DBNull.Value);
			database.AddInParameter(commandWrapper, "@EndTime", DbType.DateTime, DBNull.Value);
			database.AddInParameter(commandWrapper, "@State", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CreateDateTime", DbType.DateTime, DBNull.Value);
			// Both connectors become '|' so each fragment holds one column test; like the OR
			// check, only uppercase connectors are recognised.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Lowercasing lets the column names below match however the caller cased them, but it
			// also lowercases the values, for example "State = 'True'" yields "true".
			string[] _Parameters = whereClause.ToLower().Split(new char[] { '|' } );
			// Only a leading '=' is stripped from a value, and quotes are stripped only from its
			// two ends.
			char[] trimmChars = new char[] {'='};
			char[] aposChars = new char[] {'\''};
			foreach(string _Parameter in _Parameters)
			{
				// A name must be followed by a space or '=' so that "servicerankid" does not match
				// the start of "servicerankcategoryid".
				if (_Parameter.Trim().StartsWith("servicerankid ") || _Parameter.Trim().StartsWith("servicerankid="))
				{
					// Trace for "servicerankid = '7'": removing the name leaves " = '7'", trimming
					// gives "= '7'", dropping '=' and trimming gives "'7'", and trimming quotes
					// gives "7".
					database.SetParameterValue(commandWrapper, "@ServiceRankID", _Parameter.Replace("servicerankid", "").Trim().TrimStart(trimmChars).Trim().Trim(aposChars));
				}
				else if (_Parameter.Trim().StartsWith("servicerankcategoryid ") || _Parameter.Trim().StartsWith("servicerankcategoryid="))
				{
					database.SetParameterValue(commandWrapper, "@ServiceRankCategoryID", _Parameter.Replace("servicerankcategoryid", "").Trim().TrimStart(trimmChars).Trim().Trim(aposChars));
				}
				else if (_Parameter.Trim().StartsWith("serviceid ") || _Parameter.Trim().StartsWith("serviceid="))
				{
					database.SetParameterValue(commandWrapper, "@ServiceID", _Parameter.Replace("serviceid", "").Trim().TrimStart(trimmChars).Trim().Trim(aposChars));
				}
				else if (_Parameter.Trim().StartsWith("price ") || _Parameter.Trim().StartsWith("price="))
				{
					database.SetParameterValue(commandWrapper, "@Price", _Parameter.Replace("price", "").Trim().TrimStart(trimmChars).Trim().Trim(aposChars));
				}
				else if (_Parameter.Trim().StartsWith("starttime ") || _Parameter.Trim().StartsWith("starttime="))
				{
					database.SetParameterValue(commandWrapper, "@StartTime", _Parameter.Replace("starttime", "").Trim().TrimStart(trimmChars).Trim().Trim(aposChars));
				}
				else if (_Parameter.Trim().StartsWith("endtime ") || _Parameter.Trim().StartsWith("endtime="))
				{
					database.SetParameterValue(commandWrapper, "@EndTime", _Parameter.Replace("endtime", "").Trim().TrimStart(trimmChars).Trim().Trim(aposChars));
				}
				else if (_Parameter.Trim().StartsWith("state ") || _Parameter.Trim().StartsWith("state="))
				{
					database.SetParameterValue(commandWrapper, "@State", _Parameter.Replace("state", "").Trim().TrimStart(trimmChars).Trim().Trim(aposChars));
				}
				else if (_Parameter.Trim().StartsWith("createdatetime ") || _Parameter.Trim().StartsWith("createdatetime="))
				{
					database.SetParameterValue(commandWrapper, "@CreateDateTime", _Parameter.Replace("createdatetime", "").Trim().TrimStart(trimmChars).Trim().Trim(aposChars));
				}
				else
				{
					// Any fragment that names no known column throws, including the single empty
					// fragment produced by an empty whereClause.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + _Parameter);
				}
			}
			
			// Declared outside the try so the finally block can close it even when execution
			// throws.
			IDataReader reader = null;
            TList<ServiceRank> _ServiceRankCollection = new TList<ServiceRank>();
			try
			{
                // The event receives the still-empty collection, which Fill populates after the
                // handlers run.
                OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", _ServiceRankCollection));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Fill applies the paging on the client: it reads from the first result set,
				// starting at index start and taking up to pageLength rows.
				ServiceRankProviderBaseCore.Fill(reader, _ServiceRankCollection, start, pageLength);
				
		        // get row count
		        if (reader.NextResult() && reader.Read())
		        {
			        // The second result set, when present, holds the total count of matching rows,
			        // which can exceed the number of rows kept by Fill.
			        count = reader.GetInt32(0);
		        }
	
                // Skipped when reading throws, so handlers only see a completed request.
                OnDataRequested(new CommandEventArgs(commandWrapper, "Find", _ServiceRankCollection));
			}
			finally
			{
                // The reader is closed whether or not filling succeeded, which releases its
                // connection when the command ran outside a transaction.
                if (reader != null)
                {
                    reader.Close();
                }
				commandWrapper = null;
			}

            return _ServiceRankCollection;
		} // end Find
		
		/// <summary>
		/// Gets rows from the datasource based on the parameter filter.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">The parameters instance (i.e. a SqlFilterParameters instance for SQL) that will be used to filter records.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">number of rows.</param>
		/// <remarks>This method could be used to implement paging functionality in a GridView.</remarks>
		/// <returns>The number of rows within the filter.</returns>
		public override TList<ServiceRank> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// Unlike the string-based Find, this overload has no ';' check and no count
			// initialisation before the try; count is set only once the rows are read.
			Database database = new SqlDatabase(_connectionString);

			// The filter collection, sort order and paging values are handed to the command
			// builder, and the stored-procedure flag is not used here.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceRank_Find_Dynamic", typeof(ServiceRankColumn), parameters, orderBy, start, pageLength);

			//BEGIN FILTERS
			if(parameters != null)
			{
				// Each filter becomes an input parameter with its own name, DbType and value; a
				// null collection adds none, so the command runs unfiltered.
				foreach(SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
				}
			}
			//EOF FILTERS
			
			TList<ServiceRank> _ServiceRankCollection = new TList<ServiceRank>();
			IDataReader reader = null;
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", _ServiceRankCollection));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
					
				// All rows are taken (start 0, length int.MaxValue) because the paging values were
				// already given to the command builder.
				ServiceRankProviderBaseCore.Fill(reader, _ServiceRankCollection, 0, int.MaxValue);
				// Defaults to the number of rows read, so count is meaningful even when the
				// command returns no second result set.
				count = _ServiceRankCollection.Count;

				// get row count
				if (reader.NextResult() && reader.Read()) 
				{
					// A total from a second result set replaces the page size, for example 10 rows
					// read with a total of 250 gives count 250.
					count = reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", _ServiceRankCollection));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
				commandWrapper = null;
			}

			return _ServiceRankCollection;
		}

		#endregion Find Methods

		#region Get By Index Methods

		/// <summary>
		/// Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">number of rows.</param>
		/// <returns>Returns a typed collection of ServiceRank objects.</returns>
		/// <remarks>Use this method with caution. If the table is large it could result in excessive memory usage and server perfomance degration.</remarks>
		public override TList<ServiceRank> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			
			// No parameters are added, so the command lists every row and paging happens only in
			// Fill below.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceRank_Get_List", _useStoredProcedure);
	
			IDataReader reader = null;
            TList<ServiceRank> _ServiceRankCollection = new TList<ServiceRank>();
			try
			{
                OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", _ServiceRankCollection));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Paging is applied on the client, so every row before start is still read from
				// the server; start 0 with pageLength 20 keeps the first 20.
				ServiceRankProviderBaseCore.Fill(reader, _ServiceRankCollection, start, pageLength);
				
				// get row count
				count = -1;
				// Unlike Find and GetPaged, count stays -1 rather than the page size when no count
				// result set is returned.
				if (reader.NextResult() && reader.Read()) 
				{
					count = reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", _ServiceRankCollection));
			}
			finally
			{
                if (reader != null)
                {
                    reader.Close();
                }
                commandWrapper = null;
			}

            return _ServiceRankCollection;

		} // end GetAll

		#endregion

		#region Paged Methods

		/// <summary>
		/// Gets  page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">number of rows.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <param name="whereClause">The WHERE clause to execute.</param>
		/// <param name="orderBy">The ORDER BY clause to execute.</param>
		/// <returns>Returns a typed collection of Zennelix.Entities.ServiceRank objects.</returns>
		public override TList<ServiceRank> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// Paging and filtering are done by the command itself here, using the four parameters
			// below.
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceRank_GetPaged", _useStoredProcedure);
			// The where and order-by text are passed as string parameter values, not parsed here
			// as they are in the string-based Find.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is sent as @PageIndex and pageLength as @PageSize, so how start is read
			// depends on the command, not on this method.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
            TList<ServiceRank> _ServiceRankCollection = new TList<ServiceRank>();
			try
			{
                OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", _ServiceRankCollection));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// All returned rows are kept because the command already returned a single page.
				ServiceRankProviderBaseCore.Fill(reader, _ServiceRankCollection, 0, int.MaxValue);
				
				// get row count
				count = _ServiceRankCollection.Count;
				// A total from a second result set replaces the default of the rows read, as in
				// the filtered Find.
				if (reader.NextResult() && reader.Read()) 
				{
					count = reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", _ServiceRankCollection));
			}
			catch(Exception)
			{
				throw;
				
			}
			finally
			{
                if (reader != null)
                {
                    reader.Close();
                }
                commandWrapper = null;
			}

            return _ServiceRankCollection;
		} // end GetPaged

		#endregion Paged Methods

		#region GetByServiceRankID

		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="serviceRankID">Primary Key.</param>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">number of rows.</param>
		/// <param name="count">Out. The number of rows that match this query.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override ServiceRank GetByServiceRankID(TransactionManager transactionManager, int serviceRankID, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			
			// The primary key is the only parameter, so the command is expected to return zero or
			// one row.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceRank_GetByServiceRankID", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@ServiceRankID", DbType.Int32, serviceRankID);
			
			IDataReader reader = null;
            TList<ServiceRank> _ServiceRankCollection = new TList<ServiceRank>();
			try
			{
                OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByServiceRankID", _ServiceRankCollection));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// start and pageLength still pass through Fill, so a start above 0 skips the
				// single row and leads to a null result.
				ServiceRankProviderBaseCore.Fill(reader, _ServiceRankCollection, start, pageLength);
				
				// get row count
				count = -1;
				if (reader.NextResult() && reader.Read()) 
				{
					count = reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByServiceRankID", _ServiceRankCollection));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
				commandWrapper = null;
			}
			
			// The row count is checked after the reader is closed in finally, so every branch
			// below runs with the connection released.
			if (_ServiceRankCollection.Count == 1)
			{
				return _ServiceRankCollection[0];
			}
			else if (_ServiceRankCollection.Count == 0)
			{
				// No matching key returns null rather than throwing; count is still set from the
				// command.
				return null;
			}
			else
			{
				// More than one row for a primary key is treated as a data error.
				throw new DataException("Cannot find the unique instance of the class.");
			}
		} // end GetByServiceRankID

		#endregion GetByServiceRankID
			
		#region Inserts

        /// <summary>
        /// Inserts multiple rows into the DataSource using SqlBulkCopy.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="entities">ServiceRank List to insert.</param>
        /// <remarks>After inserting, all the entities in the list are AcceptChanges()'ed.</remarks>
        public override void BulkInsert(TransactionManager transactionManager, TList<ServiceRank> entities)
        {
            SqlBulkCopy bulkCopy = null;
			
			// An open transaction's connection and transaction are reused so the copy commits or
			// rolls back with the caller's other work; a manager that is not open falls through to
			// a separate connection.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				// Both values come from 'as' casts, so they become null when the transaction is
				// not a SqlClient one.
				SqlConnection connSql = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction tranSql = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(connSql, SqlBulkCopyOptions.CheckConstraints, tranSql);
			}
			else
			{
            // This overload opens its own connection from the connection string, outside any
            // caller transaction.
            bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

            // BulkInsert requires a longer timeout, currently at 6 minutes.
            bulkCopy.BulkCopyTimeout = 360;
            // The copy targets the table by name on whatever database the connection points to.
            bulkCopy.DestinationTableName = "ServiceRank";

            // The in-memory table mirrors the destination columns; its column names are the source
            // side of the mappings below.
            DataTable dt = new DataTable();

            // BEGIN Column Mapping
            DataColumn ServiceRankID = dt.Columns.Add("ServiceRankID", typeof(System.Int32));
            // Every column but CreateDateTime rejects nulls, so a row with a missing required
            // value fails when it is added to the table, before anything is sent.
            ServiceRankID.AllowDBNull = false;
            DataColumn ServiceRankCategoryID = dt.Columns.Add("ServiceRankCategoryID", typeof(System.Int32));
            ServiceRankCategoryID.AllowDBNull = false;
            DataColumn ServiceID = dt.Columns.Add("ServiceID", typeof(System.Int32));
            ServiceID.AllowDBNull = false;
            DataColumn Price = dt.Columns.Add("Price", typeof(System.Decimal));
            Price.AllowDBNull = false;
            DataColumn StartTime = dt.Columns.Add("StartTime", typeof(System.DateTime));
            StartTime.AllowDBNull = false;
            DataColumn EndTime = dt.Columns.Add("EndTime", typeof(System.DateTime));
            EndTime.AllowDBNull = false;
            DataColumn State = dt.Columns.Add("State", typeof(System.Boolean));
            State.AllowDBNull = false;
            DataColumn CreateDateTime = dt.Columns.Add("CreateDateTime", typeof(System.DateTime));
            // The only nullable column, matching the nullable CreateDateTime on the entity.
            CreateDateTime.AllowDBNull = true;

            // Mappings pair columns by name, so the DataTable order does not have to match the
            // table's column order.
            bulkCopy.ColumnMappings.Add("ServiceRankID", "ServiceRankID");
            bulkCopy.ColumnMappings.Add("ServiceRankCategoryID", "ServiceRankCategoryID");
            bulkCopy.ColumnMappings.Add("ServiceID", "ServiceID");
            bulkCopy.ColumnMappings.Add("Price", "Price");
            bulkCopy.ColumnMappings.Add("StartTime", "StartTime");
            bulkCopy.ColumnMappings.Add("EndTime", "EndTime");
            bulkCopy.ColumnMappings.Add("State", "State");
            bulkCopy.ColumnMappings.Add("CreateDateTime", "CreateDateTime");
            // EOF Column Mapping

            foreach (ServiceRank entity in entities)
            {
                // Only entities in the Added state are copied; others in the list are ignored here
                // and in the AcceptChanges loop below.
                if(entity.EntityState == EntityState.Added)
                {
                    // BEGIN DataRow
                    DataRow dr = dt.NewRow();
                    // The key is sent from the entity, so the entity must already carry the value
                    // to be stored, unlike Insert, which reads the key back from the command.
                    dr["ServiceRankID"] = entity.ServiceRankID;
                    dr["ServiceRankCategoryID"] = entity.ServiceRankCategoryID;
                    dr["ServiceID"] = entity.ServiceID;
                    dr["Price"] = entity.Price;
                    dr["StartTime"] = entity.StartTime;
                    dr["EndTime"] = entity.EndTime;
                    dr["State"] = entity.State;
                    // A CreateDateTime without a value is written as DBNull; the cast to object
                    // lets the conditional hold either type.
                    dr["CreateDateTime"] = entity.CreateDateTime.HasValue ? (object)entity.CreateDateTime : DBNull.Value;
                    // EOF     

                    dt.Rows.Add(dr);
                }
            }
            //Finally write to the database
            try
            {
                // An empty list, or one with no Added entities, sends an empty table.
                bulkCopy.WriteToServer(dt);
            }
            finally
            {
                // Closing in finally releases the bulk copy even when the write throws; in that
                // case the loop below never runs and no entity is accepted.
                bulkCopy.Close();
            }
            
            // AcceptChanges
            foreach (ServiceRank entity in entities)
            {
                // The same state test as above selects exactly the entities that were copied.
                if(entity.EntityState == EntityState.Added)
                {
                    // Marks the entity as saved so later saves do not insert it again.
                    entity.AcceptChanges();
                }
            }
        }

		/// <summary>
		/// Inserts a Zennelix.Entities.ServiceRank object into the datasource using a stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Zennelix.Entities.ServiceRank object to insert. May not be null.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>The object's properties are persisted to the corresponding Columns in the datasource.</remarks>
		public override bool Insert(TransactionManager transactionManager, ServiceRank entity)
		{
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceRank_Insert", _useStoredProcedure);
			// The key is an output parameter, filled in by the command, so any ServiceRankID
			// already on the entity is not sent.
			database.AddOutParameter(commandWrapper, "@ServiceRankID", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@ServiceRankCategoryID", DbType.Int32, entity.ServiceRankCategoryID);
			database.AddInParameter(commandWrapper, "@ServiceID", DbType.Int32, entity.ServiceID);
			database.AddInParameter(commandWrapper, "@Price", DbType.Currency, entity.Price);
			database.AddInParameter(commandWrapper, "@StartTime", DbType.DateTime, entity.StartTime);
			database.AddInParameter(commandWrapper, "@EndTime", DbType.DateTime, entity.EndTime);
			database.AddInParameter(commandWrapper, "@State", DbType.Boolean, entity.State);
			// A null CreateDateTime is sent as DBNull; the cast to object lets the conditional
			// hold either type.
			database.AddInParameter(commandWrapper, "@CreateDateTime", DbType.DateTime, entity.CreateDateTime == null ? DBNull.Value : (object)entity.CreateDateTime);
			
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			// Inside a caller's transaction the insert and its generated key are only final once
			// that transaction commits.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// Reads back the generated key; the unboxing cast requires an Int32 in the output, so
			// a DBNull there throws before AcceptChanges runs.
			entity.ServiceRankID = (Int32)database.GetParameterValue(commandWrapper, "@ServiceRankID");
			// Accepted regardless of the affected-row count, so the entity is marked saved once
			// the command returns without an exception.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			// Convert.ToBoolean turns any non-zero affected-row count into true and zero into
			// false.
			return Convert.ToBoolean(results);
		} // end Insert
		
		#endregion	

		#region Updates
		
		/// <summary>
		/// Updates the Zennelix.Entities.ServiceRank object in the datasource using a stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Zennelix.Entities.ServiceRank object to update. May not be null.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>Primary keys are used to identify the columns that are affected.</remarks>
		public override bool Update(TransactionManager transactionManager, ServiceRank entity)
		{
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceRank_Update", _useStoredProcedure);
			// The key identifies the row, and every other column is written from the entity, so
			// all stored values are replaced, not only changed ones.
			database.AddInParameter(commandWrapper, "@ServiceRankID", DbType.Int32, entity.ServiceRankID);
			database.AddInParameter(commandWrapper, "@ServiceRankCategoryID", DbType.Int32, entity.ServiceRankCategoryID);
			database.AddInParameter(commandWrapper, "@ServiceID", DbType.Int32, entity.ServiceID);
			database.AddInParameter(commandWrapper, "@Price", DbType.Currency, entity.Price);
			database.AddInParameter(commandWrapper, "@StartTime", DbType.DateTime, entity.StartTime);
			database.AddInParameter(commandWrapper, "@EndTime", DbType.DateTime, entity.EndTime);
			database.AddInParameter(commandWrapper, "@State", DbType.Boolean, entity.State);
			database.AddInParameter(commandWrapper, "@CreateDateTime", DbType.DateTime, entity.CreateDateTime == null ? DBNull.Value : (object)entity.CreateDateTime);
			
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			// Stop tracking this entity
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The entity is dropped from the tracker under its own tracking key once the
				// update command has run.
				Zennelix.Entities.EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			// Called even when no row matched the key, so the entity is marked unchanged while the
			// method returns false.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			
			// Zero affected rows, for example when the key no longer exists, gives false; any
			// other count gives true.
			return Convert.ToBoolean(results);
		} // end Update
		
		#endregion	
	} // end class
	
	#region SqlServiceRankProviderWrapper

	/// <summary>
	/// This is the Sql implementation of the <see cref="SqlServiceRankProviderBase"/> class 
	/// which provides the public interface for managing ServiceRank objects.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SqlServiceRankProvider : SqlServiceRankProviderBase
	{
		/// <summary>Initializes a new instance of the ServiceRankProvider class.</summary>
		public SqlServiceRankProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName){}
	}
	#endregion SqlServiceRankProviderBaseWrapper
		
}
