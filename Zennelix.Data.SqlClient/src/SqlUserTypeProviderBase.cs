#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Zennelix.Data;
using Zennelix.Data.Bases;
using Zennelix.Entities;

#endregion Using Directives

namespace Zennelix.Data.SqlClient
{
	/// <summary>
	/// This class is the base class for any <see cref="UserTypeProviderBase"/> implementation.
	/// It exposes the functionalities related to the SqlClient managed provider.
	/// </summary>
	public class SqlUserTypeProviderBase : Zennelix.Data.Bases.UserTypeProviderBase
	{		
		///<summary>
		/// The connection string specific to the SqlClient managed provider.
		///</summary>
		private string _connectionString;
		
		///<summary>
		/// Specify if use a stored procedure, or a inline SQL command.
		///</summary>
		private bool _useStoredProcedure;
		
		///<summary>
		/// The invariant name of the .NET data provider.
		///</summary>
		private string _providerInvariantName;
		
		#region General Generated Code
		
		/// <summary>
		/// Initializes a new instance of the SqlUserTypeProviderBase class.
		/// </summary>
		public SqlUserTypeProviderBase()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the SqlUserTypeProviderBase class.
		/// </summary>
		/// <param name="connectionString">.NET DataProvider-specific Connection string.</param>
		/// <param name="useStoredProcedure">Specify if we must use Stored Procedure or direct query.</param>
		/// <param name="providerInvariantName">.NET DataProvider-specific Provider invariant name.</param>
		public SqlUserTypeProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The values are stored as given, and each data method builds a new SqlDatabase from
			// the connection string on every call.
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		
		/// <summary>
		/// Gets the sQLClient connection string.
		/// </summary>
		/// <value>The sQLClient connection string.</value>
		public string ConnectionString
		{
			// A change to ConnectionString takes effect on the next call, because no connection or
			// database object is cached.
			get {return _connectionString; }
			set {_connectionString = value; }
		}
		
		/// <summary>
		/// Gets the Boolean value that indicate whether to use a stored procedure or an ad hoc query.
		/// </summary>
		/// <value><c>true</c> if [use stored procedure]; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
			// This flag is passed to GetCommandWrapper on each call, so changing it changes how
			// later commands are built.
			get {return _useStoredProcedure; }
			set {_useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets the invariant name of the .NET data provider for this instance.
		/// </summary>
		/// <value>The provider invariant name.</value>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName; }
			set {_providerInvariantName = value; }
		}
		#endregion General Generated Code	
		#region Delete Methods
	
		/// <summary>
		/// 	Deletes a row from the 'UserType' table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="userTypeID">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public override bool Delete(TransactionManager transactionManager, int userTypeID)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.UserType_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@UserTypeID", DbType.Int32, userTypeID);
			
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			#region Entity Tracking
			// The cache entry for the key is dropped whenever tracking is on, even when no row was
			// deleted.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string cacheKey = EntityLocator.ConstructKeyFromPkItems(typeof(UserType), userTypeID);
				Zennelix.Entities.EntityManager.StopTracking(cacheKey);
			}
			#endregion
		
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
		
			// return value
			if (results == 0)
			{
				return false;
			}
			
			commandWrapper = null;
			return Convert.ToBoolean(results);
		}
		#endregion Delete Methods
		#region Find Methods
	
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Number of rows in the page.</param>
		/// <param name="count">Total number of rows</param>
		/// <returns>Returns a typed collection of Zennelix.Entities.UserTypeEntity objects.</returns>
		public override Zennelix.Entities.TList<UserType> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A where clause that contains a semicolon returns an empty list before any database
			// work, and count stays -1.
			if(whereClause.IndexOf(";") > -1)
			{
				// may be a sql injection
				return new Zennelix.Entities.TList<UserType>();
			}
			
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.UserType_Find", _useStoredProcedure);
			bool _searchUsingOR = false;
			// A single " OR " anywhere switches every term to OR matching, because the procedure
			// gets one flag and not a connector per term. The test is "> 0", so an " OR " at
			// position zero does not set the flag.
			if (whereClause.IndexOf(" OR ") > 0) _searchUsingOR = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, _searchUsingOR);
			// Every column parameter starts as DBNull, so a column the where clause does not
			// mention reaches the procedure as null.
			database.AddInParameter(commandWrapper, "@UserTypeID", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ParentID", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@TypeName", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Proportion", DbType.Single, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Description", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@IsDefault", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CreateTime", DbType.DateTime, DBNull.Value);
			// Replace is case-sensitive, so only upper-case " AND " and " OR " split terms; a
			// lower-case "and" stays inside a term. Lower-casing comes after the split and applies
			// to the values too, so "TypeName = 'Gold'" sends "gold".
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] whereclauseArray = whereClause.ToLower().Split('|');
			char[] tempArray;
			char[] charArray = new char[]{'='};
			char[] charArray1 = new char[]{'\''};
			foreach(string s in whereclauseArray)
			{
				// A term matches a column only when the name is followed by a space or '=', so a
				// term like "parentid2=1" falls through to the exception. The first matching
				// branch wins.
				if(s.Trim().StartsWith("usertypeid ") || s.Trim().StartsWith("usertypeid="))
				{
					// Worked value: "usertypeid = '5'" becomes " = '5'", then "= '5'", then "
					// '5'", then "'5'", and finally "5". Replace removes every occurrence of the
					// column name, including one inside the value. Only '=' and single quotes are
					// stripped, so any other operator stays in the value.
					database.SetParameterValue(commandWrapper, "@UserTypeID", s.Replace("usertypeid", "").Trim().TrimStart(charArray).Trim().Trim(charArray1));
				}
				else if(s.Trim().StartsWith("parentid ") || s.Trim().StartsWith("parentid="))
				{
					database.SetParameterValue(commandWrapper, "@ParentID", s.Replace("parentid", "").Trim().TrimStart(charArray).Trim().Trim(charArray1));
				}
				else if(s.Trim().StartsWith("typename ") || s.Trim().StartsWith("typename="))
				{
					database.SetParameterValue(commandWrapper, "@TypeName", s.Replace("typename", "").Trim().TrimStart(charArray).Trim().Trim(charArray1));
				}
				else if(s.Trim().StartsWith("proportion ") || s.Trim().StartsWith("proportion="))
				{
					database.SetParameterValue(commandWrapper, "@Proportion", s.Replace("proportion", "").Trim().TrimStart(charArray).Trim().Trim(charArray1));
				}
				else if(s.Trim().StartsWith("description ") || s.Trim().StartsWith("description="))
				{
					database.SetParameterValue(commandWrapper, "@Description", s.Replace("description", "").Trim().TrimStart(charArray).Trim().Trim(charArray1));
				}
				else if(s.Trim().StartsWith("isdefault ") || s.Trim().StartsWith("isdefault="))
				{
					database.SetParameterValue(commandWrapper, "@IsDefault", s.Replace("isdefault", "").Trim().TrimStart(charArray).Trim().Trim(charArray1));
				}
				else if(s.Trim().StartsWith("createtime ") || s.Trim().StartsWith("createtime="))
				{
					database.SetParameterValue(commandWrapper, "@CreateTime", s.Replace("createtime", "").Trim().TrimStart(charArray).Trim().Trim(charArray1));
				}
				else
				{
					// An unrecognised term throws after earlier parameters have been set, but
					// before the data-requesting event or any database call.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
				}
			}
						
			IDataReader reader = null;
			Zennelix.Entities.TList<UserType> rows = new Zennelix.Entities.TList<UserType>();
			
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
				
				// Here start and pageLength are applied by Fill to the rows the reader returns.
				Fill(reader, rows, start, pageLength);
			
				// get row count
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}	
				
				commandWrapper = null;
			}
			return rows;
		} 
	
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A SqlFilterParameterCollection object.</param>	
		/// <param name="orderBy">Sort expression.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Number of rows in the page.</param>
		/// <param name="count">Total number of rows.</param>
		/// <returns>A Zennelix.Entities.UserTypeEntity object.</returns>
		public override Zennelix.Entities.TList<UserType> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.UserType_Find_Dynamic", typeof(Zennelix.Entities.UserTypeColumn), parameters, orderBy, start, pageLength);
			if (parameters != null)
			{
				for(int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter filter = parameters[i];
					database.AddInParameter(commandWrapper, filter.Name, filter.DbType, filter.GetValue());
				}
			}
			Zennelix.Entities.TList<UserType> rows = new Zennelix.Entities.TList<UserType>();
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
				
				// The dynamic command gets start and pageLength itself, so Fill keeps every row it
				// is given.
				Fill(reader, rows, 0, int.MaxValue);
				// count defaults to the number of rows returned and is replaced only when a second
				// result set carries a total.
				count = rows.Count;
			
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}	
				commandWrapper = null;
			}
			return rows;
		}
		#endregion Find Methods
		#region Get By Index Methods
	
		/// <summary>
		/// 	Gets all rows from the 'UserType' table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of Zennelix.Entities.UserTypeEntity objects.</returns>
		public override Zennelix.Entities.TList<UserType> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.UserType_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			Zennelix.Entities.TList<UserType> rows = new Zennelix.Entities.TList<UserType>();
			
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
				
				#region Pagination Implementation
				Fill(reader, rows, start, pageLength);
				// count is set only after Fill succeeds, and it stays -1 unless a second result
				// set supplies a total.
				count = -1;
				if (reader.NextResult())
					if (reader.Read())
						count = reader.GetInt32(0);
				#endregion
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}	
				
				commandWrapper = null;
			}
			return rows;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <param name="orderBy">Column to sort on.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Number of rows in the page.</param>
		/// <param name="count">Total count.</param>
		/// <returns>Returns a Zennelix.Entities.UserTypeEntity object.</returns>
		public override Zennelix.Entities.TList<UserType> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.UserType_GetPaged", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start goes to @PageIndex, so in this method it is passed as a page index, not a row
			// offset.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			Zennelix.Entities.TList<UserType> rows = new Zennelix.Entities.TList<UserType>();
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
				Fill(reader, rows, 0, int.MaxValue);
				// If the procedure returns no total result set, count falls back to the size of
				// the page just read.
				count = rows.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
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
				if (reader != null)
				{
					reader.Close();
				}
				commandWrapper = null;
			}
			return rows;
		}
				
		/// <summary>
		/// 	Gets a row from the 'UserType' table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="userTypeID"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Number of rows in the page.</param>
		/// <param name="count">Total number of rows.</param>
		/// <returns>A Zennelix.Entities.UserTypeEntity object.</returns>
		public override Zennelix.Entities.UserType GetByUserTypeID(TransactionManager transactionManager, int userTypeID, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.UserType_GetByUserTypeID", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@UserTypeID", DbType.Int32, userTypeID);
			IDataReader reader = null;
			Zennelix.Entities.TList<UserType> rows = new Zennelix.Entities.TList<UserType>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByUserTypeID", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				#region Pagination Implementation
				// Fill pages even this key lookup, so a start past zero or a pageLength of zero
				// yields no row and the method returns null.
				Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
					if (reader.Read())
						count = reader.GetInt32(0);
				#endregion
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByUserTypeID", rows));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}	
				
				commandWrapper = null;
			}
			// Zero rows give null and one row gives the entity. More than one row for the key
			// throws a DataException instead of picking one.
			if (rows.Count == 1)
				return rows[0];
			else if (rows.Count == 0)
			    return null;
			else
			    throw new DataException("Cannot find the unique instance of the class.");
		}
		
		#endregion Get By Index Methods
		
		#region Custom Methods
		#region BulkInsert Method
		
		/// <summary>Performs a bulk copy of the entities onto the data source.</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
		/// <param name="entities">The entities which should be inserted.</param>		
		public override void BulkInsert(TransactionManager transactionManager, Zennelix.Entities.TList<UserType> entities)
		{
			SqlBulkCopy bulkCopy = null;
		
			// An open transaction's connection and transaction are reused so the copy joins it.
			// Otherwise the copy opens its own connection from ConnectionString, outside any
			// transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				// Get the SqlConnection and SqlTransaction objects.
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
		
				// Now that we have the connect object, create the SqlBulkCopy object.
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(this.ConnectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			// BulkCopyTimeout is in seconds, so the copy may run six minutes before timing out.
			bulkCopy.BulkCopyTimeout = 360;
			
			bulkCopy.DestinationTableName = "UserType";
			DataTable dataTable = new DataTable();
			DataColumn column;

			// The DataTable columns repeat the UserType columns and nullability, and the mappings
			// below pair them by name.
			column = dataTable.Columns.Add("UserTypeID", typeof(Int32));
			column.AllowDBNull = false;

			column = dataTable.Columns.Add("ParentID", typeof(Int32));
			column.AllowDBNull = false;

			column = dataTable.Columns.Add("TypeName", typeof(String));
			column.AllowDBNull = false;

			column = dataTable.Columns.Add("Proportion", typeof(Single));
			column.AllowDBNull = true;

			column = dataTable.Columns.Add("Description", typeof(String));
			column.AllowDBNull = true;

			column = dataTable.Columns.Add("IsDefault", typeof(Boolean));
			column.AllowDBNull = false;

			column = dataTable.Columns.Add("CreateTime", typeof(DateTime));
			column.AllowDBNull = true;

			foreach (UserType entity in entities)
			{
				// Only entities in the Added state are copied; the copy skips unchanged, modified
				// or deleted ones.
				if (entity.EntityState == Zennelix.Entities.EntityState.Added)
				{
					DataRow row = dataTable.NewRow();
					row["UserTypeID"] = entity.UserTypeID;
					row["ParentID"] = entity.ParentID;
					row["TypeName"] = entity.TypeName;

					// Nullable values are written as DBNull when empty, so the column types stay
					// consistent.
					if (entity.Proportion != null)
						row["Proportion"] = entity.Proportion.Value;
					else
						row["Proportion"] = System.DBNull.Value;

					row["Description"] = entity.Description;
					row["IsDefault"] = entity.IsDefault;

					if (entity.CreateTime != null)
						row["CreateTime"] = entity.CreateTime.Value;
					else
						row["CreateTime"] = System.DBNull.Value;

					dataTable.Rows.Add(row);
				}
			}
			
			bulkCopy.ColumnMappings.Add("UserTypeID", "UserTypeID");
			bulkCopy.ColumnMappings.Add("ParentID", "ParentID");
			bulkCopy.ColumnMappings.Add("TypeName", "TypeName");
			bulkCopy.ColumnMappings.Add("Proportion", "Proportion");
			bulkCopy.ColumnMappings.Add("Description", "Description");
			bulkCopy.ColumnMappings.Add("IsDefault", "IsDefault");
			bulkCopy.ColumnMappings.Add("CreateTime", "CreateTime");
			// If entities has no Added items, an empty table is sent.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// States are reset only after WriteToServer returns. If the copy throws, every entity
			// is still Added and can be retried.
			foreach (UserType entity in entities)
			{
				if (entity.EntityState == Zennelix.Entities.EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
			
		}
		#endregion Custom BulkInsert Methods
		#endregion Custom Methods
		
		#region Insert Methods
	
		/// <summary>
		/// 	Inserts a Zennelix.Entities.UserTypeEntity object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="entity">Zennelix.Entities.UserType object.</param>
		public override bool Insert(TransactionManager transactionManager, Zennelix.Entities.UserType entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.UserType_Insert", _useStoredProcedure);
			// The new key comes back through this output parameter; 4 is the byte size of an
			// Int32.
			database.AddOutParameter(commandWrapper, "@UserTypeID", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@ParentID", DbType.Int32, entity.ParentID);
			database.AddInParameter(commandWrapper, "@TypeName", DbType.AnsiString, entity.TypeName);
			database.AddInParameter(commandWrapper, "@Proportion", DbType.Single, (null == entity.Proportion) ? System.DBNull.Value : (object)(entity.Proportion));
			database.AddInParameter(commandWrapper, "@Description", DbType.AnsiString, entity.Description);
			database.AddInParameter(commandWrapper, "@IsDefault", DbType.Boolean, entity.IsDefault);
			database.AddInParameter(commandWrapper, "@CreateTime", DbType.DateTime, (null == entity.CreateTime) ? System.DBNull.Value : (object)(entity.CreateTime));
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
			
			// The key is read only after the command has run. The cast throws if the procedure
			// leaves the output null.
			entity.UserTypeID = (System.Int32)database.GetParameterValue(commandWrapper, "@UserTypeID");
			
			// The entity is marked unchanged before the data-requested event, so handlers see it
			// in its saved state.
			entity.AcceptChanges();
		
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			// return value
			return Convert.ToBoolean(results);
		}
		
		#endregion Insert Methods		
		#region Update Methods
		
		/// <summary>
		/// 	Updates a record in the 'UserType' table. Returns true if the record is updated in the database, otherwise false.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="entity">Zennelix.Entities.UserType object.</param>
		public override bool Update(TransactionManager transactionManager, Zennelix.Entities.UserType entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.UserType_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@UserTypeID", DbType.Int32, entity.UserTypeID);
			database.AddInParameter(commandWrapper, "@ParentID", DbType.Int32, entity.ParentID);
			database.AddInParameter(commandWrapper, "@TypeName", DbType.AnsiString, entity.TypeName);
			database.AddInParameter(commandWrapper, "@Proportion", DbType.Single, (null == entity.Proportion) ? System.DBNull.Value : (object)(entity.Proportion));
			database.AddInParameter(commandWrapper, "@Description", DbType.AnsiString, entity.Description);
			database.AddInParameter(commandWrapper, "@IsDefault", DbType.Boolean, entity.IsDefault);
			database.AddInParameter(commandWrapper, "@CreateTime", DbType.DateTime, (null == entity.CreateTime) ? System.DBNull.Value : (object)(entity.CreateTime));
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
			#region Entity Tracking
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The tracked copy is dropped before AcceptChanges, so the cache does not keep the
				// pre-update instance.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			#endregion
			
			// AcceptChanges runs even when no row matched, and the false result is the only sign
			// of that.
			entity.AcceptChanges();
		
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			
			return Convert.ToBoolean(results);
			
		}
		#endregion Update Methods
	} // end class
} // end namspace
