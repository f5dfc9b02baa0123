using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Zennelix.Entities;
using Zennelix.Data.Bases;
namespace Zennelix.Data.SqlClient
{
	/// <summary>
	/// A SQL Server data provider for ServiceRankCategory rows. Each call creates a new SqlDatabase
	/// from _connectionString, and when a TransactionManager is given the command runs inside that
	/// transaction instead.
	/// </summary>
	public class SqlServiceRankCategoryProviderBase : ServiceRankCategoryProviderBase
	{
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		public SqlServiceRankCategoryProviderBase()
		{
		}

		/// <summary>
		/// useStoredProcedure is passed to the command builder for every operation except the
		/// dynamic Find.
		/// </summary>
		public SqlServiceRankCategoryProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
	
		///<summary>
		///	Gets or sets the connection string
		///</summary>
		public string ConnectionString
		{
			get {return _connectionString;}
			set {_connectionString = value;}
		}

		///<summary>
		///	Gets or sets a value indicating whether to use stored procedure or not.
		///</summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}

		///<summary>
		///	Gets or sets the Provider Invariant Name
		///</summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}

		#region Delete Methods

		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="serviceRankCategoryID">. Primary Key.</param>
		///<remarks>Deletes based on primary key(s).</remarks>
		///<returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int serviceRankCategoryID)
		{
		
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceRankCategory_Delete", _useStoredProcedure);

			// The key is the only parameter, so exactly one row is targeted.
			database.AddInParameter(commandWrapper, "@ServiceRankCategoryID", DbType.Int32, serviceRankCategoryID);			

			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;
			if(transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);
				
			// Tracking stops only after the command has run. The key is built the same way the
			// entity locator builds it, from the type and the primary key.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				System.Type t = typeof(Zennelix.Entities.ServiceRankCategory);
				string key = Zennelix.Entities.EntityLocator.ConstructKeyFromPkItems(t, serviceRankCategoryID);
				Zennelix.Entities.EntityManager.StopTracking(key);
			}
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

			// return results based on command execution
			if (results == 0)
				return false;
			else
			{
				commandWrapper = null;
				return Convert.ToBoolean(results);
			}
		}

		#endregion Delete Methods

		#region Find Methods

		/// <summary>
		/// Returns rows meeting the whereclause condition from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition to apply on the query.
		/// <example>
		/// Sql : firstname = 'john' AND age = 30 OR gender='M'
		/// </example>
		/// <br>
		/// <example>
		/// LDAP : (&(objectClass=user)(directReports=*)(name=Admin*))
		/// </example></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="count">Out: RecordSet's total records count.</param>
		/// <remarks>
		/// Operators must be uppercase. Search is case-insensitive.
		/// Uses the AND logic operator for each column which is separated by a comma.
		/// </remarks>
		/// <returns>Returns a typed collection of Zennelix.Entities.ServiceRankCategory objects.</returns>
		public override TList<Zennelix.Entities.ServiceRankCategory> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{	
			count = -1;
			// A where clause containing a semicolon returns an empty list with count left at -1,
			// so callers cannot tell this case apart from an empty table by the result alone.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<Zennelix.Entities.ServiceRankCategory>();
			}
			
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceRankCategory_Find", _useStoredProcedure);
			
			bool usedif = false; //Verify if used OR in the filter.
			// The OR check needs a leading space, so an OR at the very start of the string does
			// not count. A single OR anywhere switches the procedure to OR matching for every
			// supplied column; mixed AND/OR filters are not kept as written.
			if (whereClause.IndexOf(" OR ") > 0 )
			{
				usedif = true; 
			}
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, usedif);
			// Every column parameter starts as DBNull, so a column missing from the where clause
			// is passed to the procedure as null.
			database.AddInParameter(commandWrapper, "@ServiceRankCategoryID", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@CategoryName", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Price", DbType.Currency, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Rank", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@State", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@StartTime", DbType.DateTime, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@EndTime", DbType.DateTime, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Description", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@CreateDateTime", DbType.DateTime, System.DBNull.Value);
			
			//Replacing special words to the store procedure parameters.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			// The filter is lower-cased before splitting, so each column prefix below is matched
			// in lower case and the values bound to parameters are lower-cased too, including
			// CategoryName and Description text.
			string[] items = whereClause.ToLower().Split('|');
			char[] delimiterChars  = {'='};
			char[] delimiterChars2  = {'\''};
			foreach(string ss in items)
			{
				// Each test accepts the column name followed by either a space or "=", so "rank =
				// 3" and "rank=3" both match. Each column has its own prefix, so no column test
				// can steal another column's fragment.
				if (ss.Trim().StartsWith("servicerankcategoryid ") || ss.Trim().StartsWith("servicerankcategoryid=")) 
				{
					// The column name is removed from the fragment, then the leading "=" and the
					// surrounding single quotes are trimmed. For example "categoryname = 'gold'"
					// becomes "gold". Only "=" is stripped, so other operators such as ">" stay in
					// the value.
					database.SetParameterValue(commandWrapper, "@ServiceRankCategoryID", ss.Replace("servicerankcategoryid","").Trim().TrimStart(delimiterChars).Trim().Trim(delimiterChars2));
				}
					
				else if (ss.Trim().StartsWith("categoryname ") || ss.Trim().StartsWith("categoryname=")) 
				{
					database.SetParameterValue(commandWrapper, "@CategoryName", ss.Replace("categoryname","").Trim().TrimStart(delimiterChars).Trim().Trim(delimiterChars2));
				}
					
				else if (ss.Trim().StartsWith("price ") || ss.Trim().StartsWith("price=")) 
				{
					database.SetParameterValue(commandWrapper, "@Price", ss.Replace("price","").Trim().TrimStart(delimiterChars).Trim().Trim(delimiterChars2));
				}
					
				else if (ss.Trim().StartsWith("rank ") || ss.Trim().StartsWith("rank=")) 
				{
					database.SetParameterValue(commandWrapper, "@Rank", ss.Replace("rank","").Trim().TrimStart(delimiterChars).Trim().Trim(delimiterChars2));
				}
					
				else if (ss.Trim().StartsWith("state ") || ss.Trim().StartsWith("state=")) 
				{
					database.SetParameterValue(commandWrapper, "@State", ss.Replace("state","").Trim().TrimStart(delimiterChars).Trim().Trim(delimiterChars2));
				}
					
				else if (ss.Trim().StartsWith("starttime ") || ss.Trim().StartsWith("starttime=")) 
				{
					database.SetParameterValue(commandWrapper, "@StartTime", ss.Replace("starttime","").Trim().TrimStart(delimiterChars).Trim().Trim(delimiterChars2));
				}
					
				else if (ss.Trim().StartsWith("endtime ") || ss.Trim().StartsWith("endtime=")) 
				{
					database.SetParameterValue(commandWrapper, "@EndTime", ss.Replace("endtime","").Trim().TrimStart(delimiterChars).Trim().Trim(delimiterChars2));
				}
					
				else if (ss.Trim().StartsWith("description ") || ss.Trim().StartsWith("description=")) 
				{
					database.SetParameterValue(commandWrapper, "@Description", ss.Replace("description","").Trim().TrimStart(delimiterChars).Trim().Trim(delimiterChars2));
				}
					
				else if (ss.Trim().StartsWith("createdatetime ") || ss.Trim().StartsWith("createdatetime=")) 
				{
					database.SetParameterValue(commandWrapper, "@CreateDateTime", ss.Replace("createdatetime","").Trim().TrimStart(delimiterChars).Trim().Trim(delimiterChars2));
				}
					
				else 
				{
					// Any fragment that names no known column ends the search with an exception,
					// before any command is run.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + ss);
				}
			}
			
			IDataReader reader = null;
			TList<Zennelix.Entities.ServiceRankCategory> entityList = new TList<Zennelix.Entities.ServiceRankCategory>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", entityList));
				
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);
					
				// Paging happens here on the client side: Fill is handed start and pageLength,
				// while the procedure receives no paging parameters.
				ServiceRankCategoryProviderBaseCore.Fill(reader, entityList, start, pageLength); // fill the collections	
				// The total count is read from a second result set when the procedure returns one.
				// Otherwise count keeps its default.
				if(reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", entityList));
					
			}
			finally
			{
				if (reader!=null)
					reader.Close();
				commandWrapper = null;
			}
			return entityList;
		}
		
		/// <summary>
		/// Returns rows meeting the whereclause condition from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> object that contains parameters.</param>
		/// <param name="orderBy">A string containing the parameters.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="count">Out: RecordSet's total records count.</param>
		/// <exception cref="ArgumentException">
		/// Thrown when <c>QueryParameter.Operand</c> is not set to select a logical operator.
		/// <c>QueryParameter.Operator</c> is not set.
		/// Column not found in <see cref="Zennelix.Entities.ServiceRankCategoryColumn"/>
		/// </exception>
		/// <returns>Returns a typed collection of Zennelix.Entities.ServiceRankCategory objects.</returns>
		public override TList<Zennelix.Entities.ServiceRankCategory> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{	
			Database database = new SqlDatabase(_connectionString);
			// This overload builds its command from the filter collection, orderBy and the paging
			// values, and it does not consult _useStoredProcedure.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceRankCategory_Find_Dynamic", typeof(Zennelix.Entities.ServiceRankCategoryColumn), parameters, orderBy, start, pageLength);
			
			//Create the parameters
			if (parameters!= null)
				foreach (SqlFilterParameter parameter in parameters)
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());		
			
			TList<Zennelix.Entities.ServiceRankCategory> entityList = new TList<Zennelix.Entities.ServiceRankCategory>();
			IDataReader reader = null;

			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", entityList));
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);
					
				// The command already limits the rows to one page, so every returned row is filled
				// (0 to int.MaxValue) rather than paging again on the client.
				ServiceRankCategoryProviderBaseCore.Fill(reader, entityList, 0, int.MaxValue); // fill the collections	
				
				// The count falls back to the size of the page when the command returns no second
				// result set with a total.
				count = entityList.Count;
				
				if(reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
								
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", entityList));
					
			}
			finally
			{
				if (reader!=null)
					reader.Close();
				commandWrapper = null;
			}
			return entityList;			
		}
		
		#endregion Find Methods

		#region Get By Index Functions
        /// <summary>
        /// Returns all rows from the DataSource.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="start">An <see cref="int"/>Row number at which to start reading</param>
        /// <param name="pageLength">An <see cref="int"/>Number of rows to return.</param>
        /// <param name="count">An <see cref="int"/> output parameter to return the total number of items in the list..</param>
        /// <returns>A <see cref="TList{ServiceRankCategory}"/> class.</returns>		
		public override TList<Zennelix.Entities.ServiceRankCategory> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceRankCategory_Get_List", _useStoredProcedure);
		
			IDataReader reader = null;
			TList<Zennelix.Entities.ServiceRankCategory> entityList = new TList<Zennelix.Entities.ServiceRankCategory>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", entityList));
				if(transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);
					
				ServiceRankCategoryProviderBaseCore.Fill(reader, entityList, start, pageLength); // fill the collections	
				// Unlike the filtered Find overload, count here falls back to -1, not to the row
				// count, when no total is returned.
				count = -1;
				
				if(reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", entityList));
			}
			finally
			{
				if (reader != null)
					reader.Close();
				commandWrapper = null;
			}
			
			return entityList;
		}
				
		/// <summary>
		/// Returns an <see cref="TList&lt;ServiceRankCategory&gt;"/> class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition to apply on the query.
		/// Operators must be uppercase. Search is case-insensitive.
		/// Uses the AND logic operator for each column which is separated by a comma.</param>
		/// <param name="orderBy">Specifies the column name to sort on.</param>
		/// <param name="start"> Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="count">Out: RecordSet's total records count.</param>  
		/// <RetVal>A <see cref="TList{ServiceRankCategory}"/> class.</RetVal>		
		public override TList<Zennelix.Entities.ServiceRankCategory> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceRankCategory_GetPaged", _useStoredProcedure);

			// The where and order clauses go to the procedure as text parameters, with none of the
			// checks that the string Find applies.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is sent as a page index, not as a row offset. Paging happens on the server, so
			// the client fills every returned row.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			TList<Zennelix.Entities.ServiceRankCategory> entityList = new TList<Zennelix.Entities.ServiceRankCategory>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", entityList));	
				if(transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);
				ServiceRankCategoryProviderBaseCore.Fill(reader, entityList, 0, int.MaxValue); // fill the collections	
				count = entityList.Count;
				
				if(reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", entityList));
}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if (reader != null)
					reader.Close();
				commandWrapper = null;
			}
			
			return entityList;
		}

		/// <summary>
		/// 	Returns the rows meeting some built-in criteria from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="serviceRankCategoryID"> Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="count">Out: RecordSet's total records count.</param>
		/// <remarks>
		/// Return type can be changed to IDataReader or DataSet or XML depends on your need.
		/// Change it to SqlDataReader,if you want to strongly type it to SQLServer.
		/// </remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override Zennelix.Entities.ServiceRankCategory GetByServiceRankCategoryID(TransactionManager transactionManager, int serviceRankCategoryID, int start, int pageLength, out int count)
		{
			
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceRankCategory_GetByServiceRankCategoryID", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@ServiceRankCategoryID", DbType.Int32, serviceRankCategoryID);
			
			IDataReader reader = null;
			TList<Zennelix.Entities.ServiceRankCategory> entityList = new TList<Zennelix.Entities.ServiceRankCategory>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByServiceRankCategoryID", entityList));
				if(transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);
				// Fill still receives start and pageLength, so a start past 0 can skip the only
				// matching row and make the lookup return null.
				ServiceRankCategoryProviderBaseCore.Fill(reader, entityList, start, pageLength);	
				count = -1;
				
				if(reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByServiceRankCategoryID", entityList));
}
			finally
			{
				if (reader != null)
					reader.Close();
				commandWrapper = null;
			}
			
			
			// Get an instance of the Entity Class
			if (entityList.Count == 1)
			{
				return entityList[0];
			}
			else if (entityList.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		
		#endregion
		
		#region Bulk insert methods

		/// <summary>
		/// A simple bulk copy that accepts a typed collection.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A collection of ServiceRankCategory</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<Zennelix.Entities.ServiceRankCategory> entities)
		{
			SqlBulkCopy bulkCopy = null;
			// A transaction manager that exists but is not open is ignored, and the copy runs on
			// its own connection from the connection string, outside that transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction tran = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce table constraints during the copy.
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, tran);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
		
			// The timeout is in seconds, so 360 allows six minutes.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "ServiceRankCategory";
			System.Data.DataTable tbl = new System.Data.DataTable();

			// ServiceRankCategoryID is copied from the entity as given, with no identity value
			// returned the way Insert reads one back.
			DataColumn colServiceRankCategoryID = tbl.Columns.Add("ServiceRankCategoryID", typeof(int));
			colServiceRankCategoryID.AllowDBNull = false;
			
			DataColumn colCategoryName = tbl.Columns.Add("CategoryName", typeof(string));
			colCategoryName.AllowDBNull = false;
			
			DataColumn colPrice = tbl.Columns.Add("Price", typeof(decimal));
			colPrice.AllowDBNull = false;
			
			DataColumn colRank = tbl.Columns.Add("Rank", typeof(int));
			colRank.AllowDBNull = false;
			
			DataColumn colState = tbl.Columns.Add("State", typeof(bool));
			colState.AllowDBNull = false;
			
			DataColumn colStartTime = tbl.Columns.Add("StartTime", typeof(DateTime));
			colStartTime.AllowDBNull = false;
			
			DataColumn colEndTime = tbl.Columns.Add("EndTime", typeof(DateTime));
			colEndTime.AllowDBNull = false;
			
			DataColumn colDescription = tbl.Columns.Add("Description", typeof(string));
			colDescription.AllowDBNull = false;
			
			DataColumn colCreateDateTime = tbl.Columns.Add("CreateDateTime", typeof(DateTime));
			colCreateDateTime.AllowDBNull = false;
			
			bulkCopy.ColumnMappings.Add("ServiceRankCategoryID", "ServiceRankCategoryID" );
			bulkCopy.ColumnMappings.Add("CategoryName", "CategoryName" );
			bulkCopy.ColumnMappings.Add("Price", "Price" );
			bulkCopy.ColumnMappings.Add("Rank", "Rank" );
			bulkCopy.ColumnMappings.Add("State", "State" );
			bulkCopy.ColumnMappings.Add("StartTime", "StartTime" );
			bulkCopy.ColumnMappings.Add("EndTime", "EndTime" );
			bulkCopy.ColumnMappings.Add("Description", "Description" );
			bulkCopy.ColumnMappings.Add("CreateDateTime", "CreateDateTime" );

			foreach (Zennelix.Entities.ServiceRankCategory entity in entities)
			{
				// Only entities in the Added state are copied. Entities in any other state are
				// skipped silently.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = tbl.NewRow();
					row["ServiceRankCategoryID"] = entity.ServiceRankCategoryID;
					row["CategoryName"] = entity.CategoryName;
					row["Price"] = entity.Price;
					row["Rank"] = entity.Rank;
					row["State"] = entity.State;
					row["StartTime"] = entity.StartTime;
					row["EndTime"] = entity.EndTime;
					row["Description"] = entity.Description;
					row["CreateDateTime"] = entity.CreateDateTime;

					tbl.Rows.Add(row);
				}
			}
			
			// If WriteToServer throws, the loop below never runs, and every entity keeps its Added
			// state.
			try
			{
				bulkCopy.WriteToServer(tbl);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			//Call AcceptChanges() on every item otherwise a future update will fail			
			foreach (Zennelix.Entities.ServiceRankCategory entity in entities)
			{
				// Only the entities that were just copied are marked as accepted, so they are no
				// longer seen as new.
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}

		#endregion
		#region Insert Methods

		///<summary>
		///	Inserts a Zennelix.Entities.ServiceRankCategory object to the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">Zennelix.Entities.ServiceRankCategory object.</param>
		///<remarks>After inserting into the datasource, the Zennelix.Entities.ServiceRankCategory object.</remarks>
		///<returns>Returns true if record inserted correctly.</returns>
		public override bool Insert(TransactionManager transactionManager, Zennelix.Entities.ServiceRankCategory entity)
		{
			
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceRankCategory_Insert", _useStoredProcedure);
			// The key is an output parameter. The database assigns it, and it is copied back onto
			// the entity once the command has run.
			database.AddOutParameter(commandWrapper, "@ServiceRankCategoryID", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@CategoryName", DbType.AnsiString, entity.CategoryName);
			database.AddInParameter(commandWrapper, "@Price", DbType.Currency, entity.Price);
			database.AddInParameter(commandWrapper, "@Rank", DbType.Int32, entity.Rank);
			database.AddInParameter(commandWrapper, "@State", DbType.Boolean, entity.State);
			database.AddInParameter(commandWrapper, "@StartTime", DbType.DateTime, entity.StartTime);
			database.AddInParameter(commandWrapper, "@EndTime", DbType.DateTime, entity.EndTime);
			database.AddInParameter(commandWrapper, "@Description", DbType.AnsiString, entity.Description);
			database.AddInParameter(commandWrapper, "@CreateDateTime", DbType.DateTime, entity.CreateDateTime);
			
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);
				
				// retrieve output parameter value
				entity.ServiceRankCategoryID = (int) database.GetParameterValue(commandWrapper, "@ServiceRankCategoryID");
				
			// Mark the entity as not new, and not dirty
			entity.AcceptChanges();

			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return (Convert.ToBoolean(results));
			
		}		
		
		#endregion Insert Methods    

		#region Update Methods
		
		///<summary>
		///	Updates a Zennelix.Entities.ServiceRankCategory object to the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">Zennelix.Entities.ServiceRankCategory object.</param>
		///<remarks>After Updating the Datasource, the Zennelix.Entities.ServiceRankCategory object.</remarks>
		///<returns>Returns true if record Updated correctly.</returns>
		public override bool Update(TransactionManager transactionManager, Zennelix.Entities.ServiceRankCategory entity)
		{
			
			
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceRankCategory_Update", _useStoredProcedure);
			// The ID is both the row key and an input value, so the update cannot change the
			// primary key.
			database.AddInParameter(commandWrapper, "@ServiceRankCategoryID", DbType.Int32, (int)entity.ServiceRankCategoryID);
			database.AddInParameter(commandWrapper, "@CategoryName", DbType.AnsiString, entity.CategoryName);
			database.AddInParameter(commandWrapper, "@Price", DbType.Currency, entity.Price);
			database.AddInParameter(commandWrapper, "@Rank", DbType.Int32, entity.Rank);
			database.AddInParameter(commandWrapper, "@State", DbType.Boolean, entity.State);
			database.AddInParameter(commandWrapper, "@StartTime", DbType.DateTime, entity.StartTime);
			database.AddInParameter(commandWrapper, "@EndTime", DbType.DateTime, entity.EndTime);
			database.AddInParameter(commandWrapper, "@Description", DbType.AnsiString, entity.Description);
			database.AddInParameter(commandWrapper, "@CreateDateTime", DbType.DateTime, entity.CreateDateTime);
			
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			
			// Tracking is stopped through the entity's own key after every update, even when no
			// row was changed.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				Zennelix.Entities.EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			// Mark the entity as not new, not dirty, and not "corrupt"
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return (Convert.ToBoolean(results));
			
		}		
		#endregion Update Methods
	}
}
