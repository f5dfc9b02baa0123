#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.ComponentModel;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Zennelix.Data;
using Zennelix.Data.Bases;
using Zennelix.Data.SqlClient;
using Zennelix.Entities;

#endregion

namespace Zennelix.Data.SqlClient
{
	///<summary>
	/// This class is the base class for any <see cref="ServiceCategoryProviderBase"/> implementation.
	/// It exposes all methods necessary to access and modify data from a Microsoft SQL Server 2005 Database.
	/// </summary>	
	public class SqlServiceCategoryProviderBase : ServiceCategoryProviderBase
	{
		#region Private Members
		
		private string _connectionString = null;
		private bool _useStoredProcedure = false;
		private string _providerInvariantName = null;
		
		#endregion
		
		#region Constructors
	
		///<summary>
		/// Creates a new <see cref="SqlServiceCategoryProviderBase"/> instance.
		///</summary>
		public SqlServiceCategoryProviderBase()
		{
			
		}
		
		///<summary>
		/// Creates a new <see cref="SqlServiceCategoryProviderBase"/> instance.
		///</summary>
		///<param name="connectionString">The database connection string to use.</param>
		///<param name="useStoredProcedure">True to use stored procedures for executing database commands. False to use inline parameterized SQL strings.</param>
		///<param name="providerInvariantName">The provider invariant name of SqlClient.</param>
		public SqlServiceCategoryProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// These three values are all the provider keeps. Each call builds a new SqlDatabase
			// from the connection string, so a changed ConnectionString takes effect on the next
			// call.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
	
		#endregion
		
		#region Public Properties
		
		///<summary>
		/// Gets or sets the database connection string.
		///</summary>
		public string ConnectionString
		{
			get {return _connectionString;}
			set {_connectionString = value;}
		}
		
		///<summary>
		/// Gets or sets a value indicating whether to use stored procedures or parameterized sql commands
		/// when accessing data from the database.
		///</summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}
		
		///<summary>
		/// Gets or sets the provider invariant name which to use.
		///</summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}
		
		#endregion
		
		#region Delete Methods

		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<remarks>
		///	Deletes based on primary key(s) and foreign keys.
		///Please use this method with caution as it will execute a hard-delete on the table.
		///</remarks>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="categoryID">. Primary Key.</param>
		///<returns>Returns true if operation suceeded otherwise false.</returns>
		///<exception cref="System.InvalidOperationException">TransactionManager.IsOpen must be true.</exception> 
		///<exception cref="System.ArgumentNullException">If TransactionManager is null.</exception> 
		public override bool Delete(TransactionManager transactionManager, int categoryID)
		{
			  SqlDatabase database = new SqlDatabase(_connectionString);
			  DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceCategory_Delete", _useStoredProcedure);
			 database.AddInParameter(commandWrapper, "@CategoryID", DbType.Int32, categoryID);			
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;	
			// A non-null transaction manager runs the command on its connection and transaction.
			// Otherwise the database object opens its own connection for this one call.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
	
     		// Tracking for the key stops even when no row was deleted. The key is built from the
     		// same single int primary key used for tracking elsewhere.
     		if(DataRepository.Provider.EnableEntityTracking)
			{
				string key = EntityLocator.ConstructKeyFromPkItems(typeof(ServiceCategory), (int)categoryID);
				EntityManager.StopTracking(key);
				
			}
					
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
            	
			// No affected rows means the row did not exist or was not removed. Any nonzero count
			// returns true.
			if (results == 0)
			{
			    return false;
			}
			commandWrapper = null;
			return Convert.ToBoolean(results);
		}
		#endregion Delete Methods
		
		#region Find Methods
	
		// Freetext search. 
		///<summary>
		///	Returns a <see cref="TList&lt;ServiceCategory&gt;"/> class.
		///</summary>
		///<param name="whereClause">A <see cref="String"/> containing The aspect field/value pairs of the SELECT statement's WHERE clause indicating which rows should appear in the result-set (sans the WHERE keyword). Specify Nothing to return everything in the underlying database.  </param>
		///<param name="start"> A <see cref="int"/> value indicating the first row of the page.</param>
		///<param name="pageLength"> A <see cref="int"/> value indicating the number of rows in the page to retrieve.</param>
		/// <param name="count">(output parameter). A <see cref="int"/> value indicating the total number of rows retrieved.</param>
		///<returns>Returns a <see cref="TList&lt;ServiceCategory&gt;"/> class.</returns>
		public override TList<ServiceCategory> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			if (whereClause == null)
				whereClause = string.Empty;
			// A semicolon anywhere in the clause ends the search at once: an empty list comes back
			// and count stays -1, and no command is built.
			if (whereClause.IndexOf(";") > -1)
				return new TList<ServiceCategory>();
	
			// we parse the where clause and pass the cols down into the proc.
			// format colname1=value1 and/or colname2 like '%aaa%' and colname1 = '%fdsfdsfsdf%
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceCategory_Find", _useStoredProcedure);
			bool SearchUsingOR = false;
			// One " OR " anywhere switches the whole search to OR matching, so mixed clauses such
			// as "a AND b OR c" are treated as all-OR. IndexOf > 0 means an OR at position zero
			// does not count.
			if (whereClause.IndexOf(" OR ") > 0) SearchUsingOR = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, SearchUsingOR);
			// Every column parameter starts as DBNull, so a column the clause does not name adds
			// no filter. A column named twice keeps only the last value.
			database.AddInParameter(commandWrapper, "@CategoryID", DbType.Int32, System.DBNull.Value); 
			database.AddInParameter(commandWrapper, "@ParentID", DbType.Int32, System.DBNull.Value); 
			database.AddInParameter(commandWrapper, "@CategoryCode", DbType.AnsiString, System.DBNull.Value); 
			database.AddInParameter(commandWrapper, "@CategoryName", DbType.AnsiString, System.DBNull.Value); 
			database.AddInParameter(commandWrapper, "@Description", DbType.AnsiString, System.DBNull.Value); 
			database.AddInParameter(commandWrapper, "@CreateDateTime", DbType.DateTime, System.DBNull.Value); 
			// The split only sees upper-case " AND " and " OR " with a space on each side, and it
			// runs before ToLower. A lower-case "and" stays inside one item and becomes part of
			// that item's value.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// The whole clause is lower-cased, values included. For example, "CategoryName =
			// 'Cards' AND ParentID = 3" gives the items "categoryname = 'cards'" and "parentid =
			// 3". These pass the values "cards" and "3" to the procedure.
			string[] items = whereClause.Length == 0 ? new string[0] : whereClause.ToLower().Split('|');
			foreach (string item in items)
			{
				// A column name counts only when followed by a space or "=", so a longer name with
				// the same prefix is not taken for it. The value is what is left once the name,
				// the "=" and the surrounding quotes are stripped. Any other operator text, such
				// as "like", stays in the value.
				if (item.Trim().StartsWith("categoryid ") || item.Trim().StartsWith("categoryid=")) 
					database.SetParameterValue(commandWrapper, "@CategoryID",item.Replace("categoryid", "").Trim().TrimStart('=').Trim().Trim('\'')); 
				else if ( item.Trim().StartsWith("parentid ") || item.Trim().StartsWith("parentid=")) 
					database.SetParameterValue(commandWrapper, "@ParentID",item.Replace("parentid", "").Trim().TrimStart('=').Trim().Trim('\'')); 
				else if ( item.Trim().StartsWith("categorycode ") || item.Trim().StartsWith("categorycode=")) 
					database.SetParameterValue(commandWrapper, "@CategoryCode",item.Replace("categorycode", "").Trim().TrimStart('=').Trim().Trim('\'')); 
				else if ( item.Trim().StartsWith("categoryname ") || item.Trim().StartsWith("categoryname=")) 
					database.SetParameterValue(commandWrapper, "@CategoryName",item.Replace("categoryname", "").Trim().TrimStart('=').Trim().Trim('\'')); 
				else if ( item.Trim().StartsWith("description ") || item.Trim().StartsWith("description=")) 
					database.SetParameterValue(commandWrapper, "@Description",item.Replace("description", "").Trim().TrimStart('=').Trim().Trim('\'')); 
				else if ( item.Trim().StartsWith("createdatetime ") || item.Trim().StartsWith("createdatetime=")) 
					database.SetParameterValue(commandWrapper, "@CreateDateTime",item.Replace("createdatetime", "").Trim().TrimStart('=').Trim().Trim('\'')); 
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + item);
			}
			IDataReader reader = null;
				
			TList<ServiceCategory> rows = new TList<ServiceCategory>();
			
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
			
				// Paging happens while reading: Fill skips rows up to start and keeps at most
				// pageLength rows. The procedure still returns every match.
				ServiceCategoryProviderBaseCore.Fill(reader, rows, start, pageLength);
				//returning count
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
				// The completion event fires only after the rows and count are set. If the command
				// or Fill throws, it is not raised, and the finally block still closes the reader.
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader = null;
				}
				commandWrapper = null;
			}
				
			return rows;
		}
		#endregion Find Methods
		#region Dynamic Parameter Find Methods
		
		///<summary>
		///	Returns a <see cref="TList&lt;ServiceCategory&gt;"/> class.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="parameters">A list of <see cref="SqlFilterParameter"/> objects.</param>
		///<param name="orderBy"> A string value that indicating the sort order.</param>
		///<param name="start"> A <see cref="int"/> value indicating the first row of the page.</param>
		///<param name="pageLength"> A <see cref="int"/> value indicating the number of rows in the page to retrieve.</param>
		/// <param name="count">(output parameter). A <see cref="int"/> value indicating the total number of rows retrieved.</param>
		///<returns>Returns a <see cref="TList&lt;ServiceCategory&gt;"/> class.</returns>
		public override TList<ServiceCategory> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
	 		SqlDatabase database = new SqlDatabase(_connectionString);
			// Filters, order, start and pageLength all go into the command builder here. This is
			// why Fill below reads every returned row instead of paging a second time.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceCategory_Find_Dynamic", typeof(ServiceCategoryColumn), parameters, orderBy, start, pageLength);
			if (parameters != null)
			{
				for (int i=0; i < parameters.Count; i++) 
				{
					SqlFilterParameter p = (SqlFilterParameter)parameters[i];
					// Each filter is added as a named parameter taken from the filter itself. The
					// names must match the placeholders the builder wrote into the command.
					database.AddInParameter(commandWrapper, p.Name, p.DbType, p.GetValue());
				}
			}
			TList<ServiceCategory> rows = new TList<ServiceCategory>();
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
			
				// The command already limits the rows, so Fill takes everything from offset 0.
				ServiceCategoryProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// Count falls back to the rows read when no total result set follows, unlike the
				// free-text Find, which leaves -1.
				count = rows.Count;
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
					
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader = null;
				}
				commandWrapper = null;
			}

			return rows;
		}
		#endregion Dynamic Parameter Find Methods
		
		#region Get Methods
		
		///<summary>
		///	Returns all rows from the DataSource.
		///</summary>
		///<remarks>
		///Use with caution. Might cause slow performance due to large record-set.
		///</remarks>
		/// <param name="start"> A <see cref="int"/> value indicating the first row of the page.</param>
		///<param name="pageLength"> A <see cref="int"/> value indicating the number of rows in the page to retrieve.</param>
		/// <param name="count">(output parameter). A <see cref="int"/> value indicating the total number of rows retrieved.</param>
		///<returns>Returns a list of <c>ServiceCategory</c> class.</returns>
		public override TList<ServiceCategory> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
		 	  SqlDatabase database = new SqlDatabase(_connectionString);
			 DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceCategory_Get_List", _useStoredProcedure);
	
			TList<ServiceCategory> rows = new TList<ServiceCategory>();
			
			IDataReader reader = null;
				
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
			
				ServiceCategoryProviderBaseCore.Fill(reader, rows, start, pageLength);
				//returning count
				count = -1;
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader = null;
				}
				commandWrapper = null;
			}
				
			return rows;
		}
		
		///<summary>
		///	Returns rows from the DataSource based on the WHERE clause.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="whereClause">A <see cref="string"/> containing The aspect field/value pairs of the SELECT statement's WHERE clause indicating which rows should appear in the result-set (sans the WHERE keyword). Specify null to return everything in the underlying database.  </param>
		///<param name="orderBy">Indicates the sort criteria for the returned results.</param>
		/// <param name="count">(output parameter). A <see cref="int"/> value indicating the total number of rows retrieved.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="start">First row of the result-set</param>
		public override TList<ServiceCategory> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
		 	  SqlDatabase database = new SqlDatabase(_connectionString);
			 DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceCategory_GetPaged", _useStoredProcedure);
			 database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			 database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			 // start goes to the procedure as @PageIndex, and the procedure decides whether that
			 // is a page number or a row offset. Fill then keeps every row it returns.
			 database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			 database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
	
			
			TList<ServiceCategory> rows = new TList<ServiceCategory>();
			IDataReader reader = null;
				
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
			
				ServiceCategoryProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				//returning count
				 count = rows.Count;
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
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
					reader = null;
				}
				commandWrapper = null;
			}
				
			return rows;
		}
		
		///<summary>
		///	Gets rows from the datasource based on the SQL UNIQUE_INDEX.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="categoryID"></param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">(output parameter). A <see cref="int"/> value indicating the total number of rows retrieved.</param>
		///<returns>Returns an instance of the <see cref="Zennelix.Entities.ServiceCategory"/> class.</returns>
		public override ServiceCategory GetByCategoryID(TransactionManager transactionManager, int categoryID, int start, int pageLength, out int count)
		{
	
		  	 SqlDatabase database = new SqlDatabase(_connectionString);
			 DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceCategory_GetByCategoryID", _useStoredProcedure);
			 database.AddInParameter(commandWrapper, "@CategoryID", DbType.Int32, categoryID);
	
			
			TList<ServiceCategory> rows = new TList<ServiceCategory>();
			IDataReader reader = null;
				
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByCategoryID", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
			
				// start and pageLength are applied to the rows of a single-key lookup, so a start
				// above 0 can skip the only match and make the method return null.
				ServiceCategoryProviderBaseCore.Fill(reader, rows, start, pageLength);
				//returning count
				
				count = -1;
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByCategoryID", rows));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader = null;
				}
				commandWrapper = null;
			}
	
			// The key lookup is expected to give at most one row. No row returns null, and two or
			// more throw DataException instead of picking one.
			if(rows.Count == 1)
				return rows[0];
					
			if(rows.Count == 0)
				return null;
			
			throw new DataException("Cannot find the unique instance of the class.");	
		}
		
		#endregion
	
		#region Custom Methods
		
		///<summary>
		/// bulk inserts a set of entities in an optimized manner
		///</summary>
		public override void BulkInsert(TransactionManager transactionManager, TList<ServiceCategory> entities) 
		{
			// Narrowing down the cast to avoid casting Enterprise Library objects
			SqlBulkCopy bulkCopy = null;
			// The open transaction's own connection and transaction are used so the copy commits
			// or rolls back with the rest of the unit of work. A closed or absent manager makes
			// the copy open its own connection outside that transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server check table constraints during the copy, which
				// a bulk copy otherwise skips.
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			// The timeout is in seconds, so 360 allows six minutes for the whole write.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "ServiceCategory";
			
			DataTable dataTable = new DataTable();
			
			// Column names, types and nullability mirror the ServiceCategory table. The mappings
			// below pair them by name, so a renamed column has to change in both places.
			DataColumn dataColumn = dataTable.Columns.Add("CategoryID", typeof(Int32));
			dataColumn.AllowDBNull = false;			
			DataColumn dataColumn0 = dataTable.Columns.Add("ParentID", typeof(Int32));
			dataColumn0.AllowDBNull = false;			
			DataColumn dataColumn1 = dataTable.Columns.Add("CategoryCode", typeof(String));
			dataColumn1.AllowDBNull = true;			
			DataColumn dataColumn2 = dataTable.Columns.Add("CategoryName", typeof(String));
			dataColumn2.AllowDBNull = false;			
			DataColumn dataColumn3 = dataTable.Columns.Add("Description", typeof(String));
			dataColumn3.AllowDBNull = true;			
			DataColumn dataColumn4 = dataTable.Columns.Add("CreateDateTime", typeof(DateTime));
			dataColumn4.AllowDBNull = true;
			
			
			// CategoryID is mapped and copied from the entity, so each entity's own CategoryID
			// value is sent to the server rather than one taken from the database as Insert does.
			bulkCopy.ColumnMappings.Add("CategoryID", "CategoryID");
			bulkCopy.ColumnMappings.Add("ParentID", "ParentID");
			bulkCopy.ColumnMappings.Add("CategoryCode", "CategoryCode");
			bulkCopy.ColumnMappings.Add("CategoryName", "CategoryName");
			bulkCopy.ColumnMappings.Add("Description", "Description");
			bulkCopy.ColumnMappings.Add("CreateDateTime", "CreateDateTime");
			
			DataRow dataRow;
			foreach(ServiceCategory entity in entities)
			{
				// Only entities in the Added state are copied, and other states are skipped
				// without notice.
				if (entity.EntityState == EntityState.Added)
				{
					dataRow = dataTable.NewRow();
					
					dataRow["CategoryID"] = entity.CategoryID;
					dataRow["ParentID"] = entity.ParentID;
					dataRow["CategoryCode"] = entity.CategoryCode;
					dataRow["CategoryName"] = entity.CategoryName;
					dataRow["Description"] = entity.Description;
					// A CreateDateTime with no value is written as DBNull, because a DataRow
					// cannot hold a null Nullable value.
					dataRow["CreateDateTime"] = ( entity.CreateDateTime.HasValue )? (object)entity.CreateDateTime : System.DBNull.Value;
					dataTable.Rows.Add(dataRow);
				}
			}
			
			// WriteToServer sends every collected row in one operation, even when none were added.
			bulkCopy.WriteToServer(dataTable);
			
			// Entity state is accepted only after the write returns, so an exception from the
			// server leaves every entity still marked Added and able to be sent again.
			foreach(ServiceCategory entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
	
		#endregion

		#region Insert Methods
		
		///<summary>
		///	Inserts a <see cref="Zennelix.Entities.ServiceCategory"/> object into the datasource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">The <see cref="Zennelix.Entities.ServiceCategory"/> object to insert.</param>
		///<returns>Returns a boolean true if operation got success otherwise false.</returns>
		public override bool Insert(TransactionManager transactionManager, ServiceCategory entity)
		{
		SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceCategory_Insert", _useStoredProcedure);
			
			// @CategoryID is an output parameter, four bytes for an int, filled by the procedure
			// with the key it assigned.
			database.AddOutParameter(commandWrapper, "@CategoryID", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@ParentID", DbType.Int32, entity.ParentID);
			database.AddInParameter(commandWrapper, "@CategoryCode", DbType.AnsiString, entity.CategoryCode);
			database.AddInParameter(commandWrapper, "@CategoryName", DbType.AnsiString, entity.CategoryName);
			database.AddInParameter(commandWrapper, "@Description", DbType.AnsiString, entity.Description);
			database.AddInParameter(commandWrapper, "@CreateDateTime", DbType.DateTime, ( entity.CreateDateTime.HasValue )? (object)entity.CreateDateTime : System.DBNull.Value);
			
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
	
			
			// The output value can only be read after the command has run. It is copied into the
			// entity before AcceptChanges, so the accepted state holds the new key.
			entity.CategoryID = (Int32) database.GetParameterValue(commandWrapper, "@CategoryID");			
			entity.AcceptChanges();
			
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
	
			// Any nonzero affected-row count means true. Zero means false.
			return Convert.ToBoolean(results);
		}
		
		#endregion
	
		#region Update Methods
		
		///<summary>
		///	Updates the data to the datasource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">The <see cref="Zennelix.Entities.ServiceCategory"/> object to update.</param>
		/// <returns>Returns a boolean true if operation suceeded otherwise false.</returns>
		/// <remarks>
		/// Uses the following table parameters:<br />
		/// @CategoryID int,<br />
		/// @ParentID int,<br />
		/// @CategoryCode varchar (50),<br />
		/// @CategoryName varchar (100),<br />
		/// @Description varchar (255),<br />
		/// @CreateDateTime datetime<br />
		/// </remarks>
		public override bool Update(TransactionManager transactionManager, ServiceCategory entity)
		{
		SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceCategory_Update", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@CategoryID", DbType.Int32, entity.CategoryID);
			database.AddInParameter(commandWrapper, "@ParentID", DbType.Int32, entity.ParentID);
			database.AddInParameter(commandWrapper, "@CategoryCode", DbType.AnsiString, entity.CategoryCode);
			database.AddInParameter(commandWrapper, "@CategoryName", DbType.AnsiString, entity.CategoryName);
			database.AddInParameter(commandWrapper, "@Description", DbType.AnsiString, entity.Description);
			database.AddInParameter(commandWrapper, "@CreateDateTime", DbType.DateTime, ( entity.CreateDateTime.HasValue )? (object)entity.CreateDateTime : System.DBNull.Value);
			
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
	
			// The cached entry is dropped so later reads do not get the copy from before this
			// update.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
				
			}
					
			// Changes are accepted whether or not a row was affected, so a false result still
			// leaves the entity marked unchanged.
			entity.AcceptChanges();
			
			
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
	}
}
