#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Zennelix.Data;
using Zennelix.Data.Bases;
using Zennelix.Entities;
#endregion

namespace Zennelix.Data.SqlClient
{
	/// <summary>
	/// This class is the provider for SqlSystemSettingsProviderBase
	/// </summary>
	public class SqlSystemSettingsProviderBase : SystemSettingsProviderBase
	{
		#region Variable Declarations
		string _connectionString = null;
		bool _useStoredProcedure = false;		
		string _providerInvariantName = null;
		#endregion
		
		#region Constructors
		/// <summary>
		///	Initializes a new instance of the <see cref="SqlSystemSettingsProviderBase"/> class.
		/// </summary>
		public SqlSystemSettingsProviderBase(){}
                
        /// <summary>
		///	Initializes a new instance of the <see cref="SqlSystemSettingsProviderBase"/> class.
		///	<param name="connectionString"></param>
		/// <param name="useStoredProcedure"></param>
        /// <param name="providerInvariantName"></param>
		/// </summary>
		public SqlSystemSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Get / Set for ConnectionString. Used by Data Source Components.
		/// </summary>
		public string ConnectionString
		{
			get {return _connectionString; }
			set {_connectionString = value; }
		}
		
		/// <summary>
		/// Get / Set for Store Procedure Usage. Used by Data Source Components.
		/// </summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure; }
			set {_useStoredProcedure = value; }
		}

        /// <summary>
        /// Get / Set for ProviderInvariantName. Used by Data Source Components.
        /// </summary>
        public string ProviderInvariantName
        {
            get { return _providerInvariantName; }
            set { _providerInvariantName = value; }
        }
		#endregion
		
		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="pkid">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>
		///	Deletes based on primary key(s).
		/// </remarks>
		public override bool Delete(TransactionManager transactionManager, Guid pkid)
		{
			 
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper;
			
			commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SystemSettings_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PKID", DbType.Guid, pkid);
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{	
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// With tracking enabled the cached instance for this key is dropped even when no row
			// was deleted, so later lookups reload from the database.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string entityKey;
				entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(SystemSettings), pkid);
				// Stop tracking key
				EntityManager.StopTracking(entityKey);
			}
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			// A zero row count means the key was not found or nothing was removed; any positive
			// count converts to true below.
			if (results == 0)
			{
				return false;
			}
			commandWrapper = null;
			return Convert.ToBoolean(results);
		}		
		#endregion
			
		#region Find Methods
				
		/// <summary>
		///	Finds rows in the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies conditions to items(s) to retrieve. Exclude the WHERE keyword.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of records that matches the criteria specified by the where clause.</param>
		/// <returns>Returns a <see cref="TList&lt;SystemSettings&gt;"/> class.</returns>
		/// <remarks>
		///	Operators must be capitalized (OR, AND)
		///	String values must be enclosed in single quotes ('string_value')
		///	Columns/Value pairs must be separated by operators.
		/// </remarks>
		public override TList<SystemSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A semicolon anywhere in the clause yields an empty list with count left at -1 rather
			// than an exception, so a caller cannot tell a refused clause from a search with no
			// matches.
			if (whereClause.IndexOf(";") > -1 )
			{
				return new TList<SystemSettings>();
			}
			
			 
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper;
			
			commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SystemSettings_Find", _useStoredProcedure);
			
			// by default assume that OR searching is FALSE
			bool searchUsingOR = false;
			
			// if the string OR is present, and it isn't embedded in a word
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// Every column parameter is declared up front as DBNull so that the procedure receives
			// the full parameter list; the loop below only overwrites the ones the clause names,
			// and unnamed columns stay null.
			database.AddInParameter(commandWrapper, "@PKID", DbType.Guid, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Name", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Url", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@SystemUserID", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@StartUserID", DbType.Int64, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@EndUserID", DbType.Int64, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@UserMode", DbType.Byte, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@AgentUser", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@AgentPass", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Proportion", DbType.Double, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@BasicPrice", DbType.Currency, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IsDefault", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@CreateTime", DbType.DateTime, System.DBNull.Value);
			
			// searchUsingOR is the switch to tell us how to construct the statement
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			// Lowercasing the whole clause lets the column prefixes match case-insensitively, but
			// it also lowercases the values, so a Name or AgentUser value is passed to the
			// procedure in lower case.
			string columnName = whereClause.ToLower();
			
			string[] expressionListSplit = columnName.Split('|');
			
			char[] equalSplit = {'='};
			char[] quoteSplit = {'\''};
			
			// Each expression must start with a known column name followed by a space or "=";
			// anything else, including an empty piece from a doubled operator, throws. A column
			// named twice keeps the last value.
			foreach (string s in expressionListSplit)
			{
				// check for PKID
				if (s.Trim().StartsWith("pkid "))
				{
					// The value is taken by removing every occurrence of the column name from the
					// expression, then the leading "=" and the surrounding quotes; for "pkid =
					// '1a2b...'" this leaves the bare text given to new Guid, which throws a
					// FormatException if it is not a valid Guid.
					database.SetParameterValue(commandWrapper, "@PKID", new Guid(s.Replace("pkid", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit)));
				}
				else if (s.Trim().StartsWith("pkid="))
				{	
					database.SetParameterValue(commandWrapper, "@PKID", new Guid(s.Replace("pkid", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit)));
				}
				// check for Name
				else if (s.Trim().StartsWith("name "))
				{
					// Because Replace removes the column name wherever it appears, a value that
					// itself contains the word (for example name = 'username') loses that text
					// too, leaving 'user'.
					database.SetParameterValue(commandWrapper, "@Name", s.Replace("name", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				else if (s.Trim().StartsWith("name="))
				{	
					database.SetParameterValue(commandWrapper, "@Name", s.Replace("name", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				// check for Url
				else if (s.Trim().StartsWith("url "))
				{
					database.SetParameterValue(commandWrapper, "@Url", s.Replace("url", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				else if (s.Trim().StartsWith("url="))
				{	
					database.SetParameterValue(commandWrapper, "@Url", s.Replace("url", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				// check for SystemUserID
				else if (s.Trim().StartsWith("systemuserid "))
				{
					// The value stays a string here; conversion to the Int32 parameter type
					// happens when the command executes, so a non-numeric value fails then rather
					// than at this line.
					database.SetParameterValue(commandWrapper, "@SystemUserID", s.Replace("systemuserid", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				else if (s.Trim().StartsWith("systemuserid="))
				{	
					database.SetParameterValue(commandWrapper, "@SystemUserID", s.Replace("systemuserid", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				// check for StartUserID
				else if (s.Trim().StartsWith("startuserid "))
				{
					database.SetParameterValue(commandWrapper, "@StartUserID", s.Replace("startuserid", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				else if (s.Trim().StartsWith("startuserid="))
				{	
					database.SetParameterValue(commandWrapper, "@StartUserID", s.Replace("startuserid", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				// check for EndUserID
				else if (s.Trim().StartsWith("enduserid "))
				{
					database.SetParameterValue(commandWrapper, "@EndUserID", s.Replace("enduserid", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				else if (s.Trim().StartsWith("enduserid="))
				{	
					database.SetParameterValue(commandWrapper, "@EndUserID", s.Replace("enduserid", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				// check for UserMode
				else if (s.Trim().StartsWith("usermode "))
				{
					database.SetParameterValue(commandWrapper, "@UserMode", s.Replace("usermode", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				else if (s.Trim().StartsWith("usermode="))
				{	
					database.SetParameterValue(commandWrapper, "@UserMode", s.Replace("usermode", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				// check for AgentUser
				else if (s.Trim().StartsWith("agentuser "))
				{
					database.SetParameterValue(commandWrapper, "@AgentUser", s.Replace("agentuser", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				else if (s.Trim().StartsWith("agentuser="))
				{	
					database.SetParameterValue(commandWrapper, "@AgentUser", s.Replace("agentuser", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				// check for AgentPass
				else if (s.Trim().StartsWith("agentpass "))
				{
					database.SetParameterValue(commandWrapper, "@AgentPass", s.Replace("agentpass", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				else if (s.Trim().StartsWith("agentpass="))
				{	
					database.SetParameterValue(commandWrapper, "@AgentPass", s.Replace("agentpass", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				// check for Proportion
				else if (s.Trim().StartsWith("proportion "))
				{
					// Only equality is expressed: any operator other than "=" such as ">" or
					// "LIKE" stays in the value text and is passed on as part of the literal.
					database.SetParameterValue(commandWrapper, "@Proportion", s.Replace("proportion", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				else if (s.Trim().StartsWith("proportion="))
				{	
					database.SetParameterValue(commandWrapper, "@Proportion", s.Replace("proportion", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				// check for BasicPrice
				else if (s.Trim().StartsWith("basicprice "))
				{
					database.SetParameterValue(commandWrapper, "@BasicPrice", s.Replace("basicprice", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				else if (s.Trim().StartsWith("basicprice="))
				{	
					database.SetParameterValue(commandWrapper, "@BasicPrice", s.Replace("basicprice", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				// check for IsDefault
				else if (s.Trim().StartsWith("isdefault "))
				{
					database.SetParameterValue(commandWrapper, "@IsDefault", s.Replace("isdefault", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				else if (s.Trim().StartsWith("isdefault="))
				{	
					database.SetParameterValue(commandWrapper, "@IsDefault", s.Replace("isdefault", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				// check for CreateTime
				else if (s.Trim().StartsWith("createtime "))
				{
					database.SetParameterValue(commandWrapper, "@CreateTime", s.Replace("createtime", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				else if (s.Trim().StartsWith("createtime="))
				{	
					database.SetParameterValue(commandWrapper, "@CreateTime", s.Replace("createtime", "").Trim().TrimStart(equalSplit).Trim().Trim(quoteSplit));
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
				}
			}					
			
			IDataReader reader = null;
			TList<SystemSettings> rows = new TList<SystemSettings>();
			
			try
			{					
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Paging for this overload is done client-side by Fill, which skips rows before
				// start and keeps up to pageLength rows, whereas the dynamic overload and GetPaged
				// let the server page and read everything returned.
				Fill(reader, rows, start, pageLength);
				
				// get the second table from the result set and read the TotalCount returned from the stored proc
				if (reader.NextResult() && reader.Read())
				{
					// this should come from the second select (second result table returned)
					count = reader.GetInt32(0);					
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
		
		/// <summary>
		/// 	Find rows in the datasource using dynamic SQL.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">ArrayList of Parameter objects.</param>
		/// <param name="orderBy">Sort expression. Exclude the ORDER BY clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of records that matches the criteria specified by the where clause.</param>
		/// <returns>Result is returned as a <see cref="TList&lt;SystemSettings&gt;"/> class.</returns>
		/// <remarks>
		///	Operators must be capitalized (OR, AND) and each expression must be separated by them.
		///	String values must be enclosed in single quotes ('stringvalue')
		/// </remarks>
		public override TList<SystemSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			 
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper;
			
			// The command is built from the filter parameters, sort, start and pageLength
			// together, so the server does the paging; the parameter values themselves are added
			// below by name.
			commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SystemSettings_Find_Dynamic", typeof(SystemSettingsColumn), parameters, orderBy, start, pageLength);

			if (parameters != null) 
			{
				// Parameter names here must match the placeholders the command builder wrote into
				// the generated SQL, otherwise the command fails at execution.
				for (int i=0; i < parameters.Count; i++)
				{
					SqlFilterParameter param = parameters[i];
					database.AddInParameter(commandWrapper, param.Name, param.DbType, param.GetValue());
				}
			}
			
			TList<SystemSettings> rows = new TList<SystemSettings>();
			IDataReader reader = null;
			
			try
			{		
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// All rows returned are kept because the server already applied start and
				// pageLength; count falls back to the number of rows read when there is no second
				// result set.
				Fill(reader, rows, 0, int.MaxValue);
				
				count = rows.Count;
				
				if (reader.NextResult() && reader.Read())
				{
					// this should come from the second select (second result table returned)
					count = reader.GetInt32(0);					
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
		
		#endregion
		
		#region Get Methods
	
		/// <summary>
		///	Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of SystemSettings objects.</returns>
		public override TList<SystemSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			 
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper;
			
			commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SystemSettings_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			TList<SystemSettings> rows = new TList<SystemSettings>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{	
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, rows, start, pageLength);
				
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies conditions to items(s) to retrieve. Exclude the WHERE keyword.</param>
		/// <param name="orderBy">Sort expression. Exclude the ORDER BY clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of records that matches the criteria specified by the where clause.</param>
		/// <returns>Returns a typed collection of SystemSettings objects.</returns>
		/// <remarks>
		///	Operators must be capitalized (OR, AND)
		///	String values must be enclosed in single quotes ('string_value')
		///	Columns/Value pairs must be separated by operators.
		/// </remarks>
		public override TList<SystemSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper;

			commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SystemSettings_GetPaged", _useStoredProcedure);
			// The where and order text go to the procedure as plain string parameters with no
			// check here, unlike the first Find overload which refuses a semicolon.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is passed as a page index, not a row offset, so with pageLength 20 a start of
			// 2 asks for the third page of 20 rows, not rows from the third onward.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
		
			IDataReader reader = null;
			TList<SystemSettings> rows = new TList<SystemSettings>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// The server returns only the requested page, so every row it sends is read rather
				// than paged again here.
				Fill(reader, rows, 0, Int32.MaxValue);
								
				count = rows.Count;
				
				if (reader.NextResult() && reader.Read())
				{
					// this should come from the second select (second result table returned)
					count = reader.GetInt32(0);					
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}

		/// <summary>
		///	Gets rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="pkid"> key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of SystemSettings objects.</returns>
		public override SystemSettings GetByPKID(TransactionManager transactionManager, Guid pkid, int start, int pageLength, out int count)
		{
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper;
			
			commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SystemSettings_GetByPKID", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PKID", DbType.Guid, pkid);
			
			IDataReader reader = null;
			TList<SystemSettings> rows = new TList<SystemSettings>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPKID", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// start and pageLength apply to the single-key result, so a start above zero or a
				// pageLength of zero yields no row and the method returns null even when the
				// record exists.
				Fill(reader, rows, start, pageLength);
				
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					// this should come from the second select (second result table returned)
					count = reader.GetInt32(0);					
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPKID", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			// Zero rows means not found and returns null; more than one row for a primary key is
			// treated as corrupt data and throws instead of picking one.
			if (rows.Count == 1)
			{
				return rows[0];
			}
			else if (rows.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		#endregion

        #region BulkInsert
        /// <summary>
        /// Persists a collection to the database by using SQL Server SqlBulkCopy functionality.
        /// </summary>
        /// <param name="transactionManager">The transaction manager.</param>
        /// <param name="entities">The entities to insert.</param>
        public override void BulkInsert(TransactionManager transactionManager, TList<SystemSettings> entities)
        {
            SqlBulkCopy bc = null;
                        
            // Bulk copy joins the caller's connection and transaction only when the manager is
            // open; otherwise it opens its own connection and the copy commits independently of
            // any caller transaction.
            if (transactionManager != null && transactionManager.IsOpen)
            {
                SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
                SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
                // CheckConstraints makes the server enforce table constraints during the copy, so
                // a violating row fails the whole write.
                bc = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
            }
            else
            {
                bc = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
            }
             
            // The timeout is in seconds, so a copy running longer than six minutes is aborted.
            bc.BulkCopyTimeout = 360;
            bc.DestinationTableName = "SystemSettings";
        
            // The columns carry the same names, types and nullability as the entity fields, and
            // the mappings below pair each one to the table column by name, so column order in the
            // table does not matter.
            DataTable dt = new DataTable();
            
            DataColumn colPKID = dt.Columns.Add("PKID", typeof(System.Guid));
            colPKID.AllowDBNull = false;
            
            DataColumn colName = dt.Columns.Add("Name", typeof(System.String));
            colName.AllowDBNull = false;
            
            DataColumn colUrl = dt.Columns.Add("Url", typeof(System.String));
            colUrl.AllowDBNull = false;
            
            DataColumn colSystemUserID = dt.Columns.Add("SystemUserID", typeof(System.Int32));
            colSystemUserID.AllowDBNull = false;
            
            DataColumn colStartUserID = dt.Columns.Add("StartUserID", typeof(System.Int64));
            colStartUserID.AllowDBNull = true;
            
            DataColumn colEndUserID = dt.Columns.Add("EndUserID", typeof(System.Int64));
            colEndUserID.AllowDBNull = true;
            
            DataColumn colUserMode = dt.Columns.Add("UserMode", typeof(System.Byte));
            colUserMode.AllowDBNull = false;
            
            DataColumn colAgentUser = dt.Columns.Add("AgentUser", typeof(System.String));
            colAgentUser.AllowDBNull = false;
            
            DataColumn colAgentPass = dt.Columns.Add("AgentPass", typeof(System.String));
            colAgentPass.AllowDBNull = true;
            
            DataColumn colProportion = dt.Columns.Add("Proportion", typeof(System.Double));
            colProportion.AllowDBNull = true;
            
            DataColumn colBasicPrice = dt.Columns.Add("BasicPrice", typeof(System.Decimal));
            colBasicPrice.AllowDBNull = false;
            
            DataColumn colIsDefault = dt.Columns.Add("IsDefault", typeof(System.Boolean));
            colIsDefault.AllowDBNull = false;
            
            DataColumn colCreateTime = dt.Columns.Add("CreateTime", typeof(System.DateTime));
            colCreateTime.AllowDBNull = false;
            
            bc.ColumnMappings.Add("PKID", "PKID");
            bc.ColumnMappings.Add("Name", "Name");
            bc.ColumnMappings.Add("Url", "Url");
            bc.ColumnMappings.Add("SystemUserID", "SystemUserID");
            bc.ColumnMappings.Add("StartUserID", "StartUserID");
            bc.ColumnMappings.Add("EndUserID", "EndUserID");
            bc.ColumnMappings.Add("UserMode", "UserMode");
            bc.ColumnMappings.Add("AgentUser", "AgentUser");
            bc.ColumnMappings.Add("AgentPass", "AgentPass");
            bc.ColumnMappings.Add("Proportion", "Proportion");
            bc.ColumnMappings.Add("BasicPrice", "BasicPrice");
            bc.ColumnMappings.Add("IsDefault", "IsDefault");
            bc.ColumnMappings.Add("CreateTime", "CreateTime");
            
            foreach (SystemSettings entity in entities)
            {
                // Only entities in the Added state are copied; modified, deleted or unchanged
                // entities in the list are skipped without error.
                if (entity.EntityState == EntityState.Added)
                {
                    DataRow row = dt.NewRow();
                    
                    row["PKID"] = entity.PKID;
                    row["Name"] = entity.Name;
                    row["Url"] = entity.Url;
                    row["SystemUserID"] = entity.SystemUserID;
                    // Nullable fields are stored as DBNull because a DataRow does not accept a
                    // null reference for a missing value.
                    row["StartUserID"] = entity.StartUserID == null ? System.DBNull.Value : (object)entity.StartUserID;
                    row["EndUserID"] = entity.EndUserID == null ? System.DBNull.Value : (object)entity.EndUserID;
                    row["UserMode"] = entity.UserMode;
                    row["AgentUser"] = entity.AgentUser;
                    row["AgentPass"] = entity.AgentPass;
                    row["Proportion"] = entity.Proportion == null ? System.DBNull.Value : (object)entity.Proportion;
                    row["BasicPrice"] = entity.BasicPrice;
                    row["IsDefault"] = entity.IsDefault;
                    row["CreateTime"] = entity.CreateTime;
                    dt.Rows.Add(row);
                }
            }

            // If the write throws, the loop below never runs, so the entities stay in the Added
            // state and can be retried.
            try
            {
                bc.WriteToServer(dt);
            }
            finally
            {
                bc.Close();
            }

            // AcceptChanges is applied only after the whole copy succeeded, marking each newly
            // written entity as unchanged.
            foreach (SystemSettings entity in entities)
            {
               if (entity.EntityState == EntityState.Added)
               {
                   entity.AcceptChanges();
               }
            }
        }
        #endregion
        
        #region Insert Methods
	
	    /// <summary>
	    ///	Inserts a SystemSettings object into the database.
	    /// </summary>
	    /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
	    /// <param name="entity">A <see cref="SystemSettings"/> object.</param>
	    /// <returns>Returns a flag indicating success.</returns>
	    public override bool Insert(TransactionManager transactionManager, SystemSettings entity)
	    {
		    
            SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper;
			
			
			commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SystemSettings_Insert", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PKID", DbType.Guid, entity.PKID);
			database.AddInParameter(commandWrapper, "@Name", DbType.String, entity.Name);
			database.AddInParameter(commandWrapper, "@Url", DbType.AnsiString, entity.Url);
			database.AddInParameter(commandWrapper, "@SystemUserID", DbType.Int32, entity.SystemUserID);
			database.AddInParameter(commandWrapper, "@StartUserID", DbType.Int64, (entity.StartUserID == null)?System.DBNull.Value : (object)entity.StartUserID);
			database.AddInParameter(commandWrapper, "@EndUserID", DbType.Int64, (entity.EndUserID == null)?System.DBNull.Value : (object)entity.EndUserID);
			database.AddInParameter(commandWrapper, "@UserMode", DbType.Byte, entity.UserMode);
			database.AddInParameter(commandWrapper, "@AgentUser", DbType.AnsiString, entity.AgentUser);
			database.AddInParameter(commandWrapper, "@AgentPass", DbType.AnsiString, entity.AgentPass);
			database.AddInParameter(commandWrapper, "@Proportion", DbType.Double, (entity.Proportion == null)?System.DBNull.Value : (object)entity.Proportion);
			database.AddInParameter(commandWrapper, "@BasicPrice", DbType.Currency, entity.BasicPrice);
			database.AddInParameter(commandWrapper, "@IsDefault", DbType.Boolean, entity.IsDefault);
			database.AddInParameter(commandWrapper, "@CreateTime", DbType.DateTime, entity.CreateTime);
			int results = 0;
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{	
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// OriginalPKID is set to the new key so a later Update can find the row by the key it
			// was stored under.
			entity.OriginalPKID = entity.PKID;
			// The entity is marked unchanged whatever the row count, so a zero-row insert still
			// reports false but leaves the entity looking saved.
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Update Methods
	
	    /// <summary>
	    ///	Updates the SystemSettings object in the database.
	    /// </summary>
	    /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
	    /// <param name="entity">A <see cref="SystemSettings"/> object.</param>
	    /// <returns>Returns a flag indicating success.</returns>
	    /// <remarks>
	    ///	Primary Key(s) are updated if one or more have been modified.
	    /// </remarks>
	    public override bool Update(TransactionManager transactionManager, SystemSettings entity)
	    {
		    
            SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper;
			
			commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SystemSettings_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PKID", DbType.Guid, entity.PKID);
			// The row is located by OriginalPKID while PKID carries the new value, which is how a
			// changed primary key is written.
			database.AddInParameter(commandWrapper, "@OriginalPKID", DbType.Guid, entity.OriginalPKID);
			database.AddInParameter(commandWrapper, "@Name", DbType.String, entity.Name);
			database.AddInParameter(commandWrapper, "@Url", DbType.AnsiString, entity.Url);
			database.AddInParameter(commandWrapper, "@SystemUserID", DbType.Int32, entity.SystemUserID);
			database.AddInParameter(commandWrapper, "@StartUserID", DbType.Int64, (entity.StartUserID == null)?System.DBNull.Value : (object)entity.StartUserID);
			database.AddInParameter(commandWrapper, "@EndUserID", DbType.Int64, (entity.EndUserID == null)?System.DBNull.Value : (object)entity.EndUserID);
			database.AddInParameter(commandWrapper, "@UserMode", DbType.Byte, entity.UserMode);
			database.AddInParameter(commandWrapper, "@AgentUser", DbType.AnsiString, entity.AgentUser);
			database.AddInParameter(commandWrapper, "@AgentPass", DbType.AnsiString, entity.AgentPass);
			database.AddInParameter(commandWrapper, "@Proportion", DbType.Double, (entity.Proportion == null)?System.DBNull.Value : (object)entity.Proportion);
			database.AddInParameter(commandWrapper, "@BasicPrice", DbType.Currency, entity.BasicPrice);
			database.AddInParameter(commandWrapper, "@IsDefault", DbType.Boolean, entity.IsDefault);
			database.AddInParameter(commandWrapper, "@CreateTime", DbType.DateTime, entity.CreateTime);
			int results = 0;
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{	
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The tracked copy is dropped because its key may have changed with PKID, so the
				// next lookup loads a fresh instance.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// After the update the current key becomes the original key, so a second update
			// without a key change finds the same row.
			entity.OriginalPKID = entity.PKID;
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}
		#endregion
	}
}
