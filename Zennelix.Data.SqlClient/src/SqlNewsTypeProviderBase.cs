#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Zennelix.Data.Bases;
using Zennelix.Entities;
#endregion

namespace Zennelix.Data.SqlClient
{
	/// <summary>
	/// This class is the datasource for the NewsType database. 
	/// </summary>
	public class SqlNewsTypeProviderBase : NewsTypeProviderBase
	{
		#region Private members

		/// <summary>
		/// Holds the connection string.
		/// </summary>
		private string _connectionString;

		/// <summary>
		/// Holds if this class use stored procedures or dynamic SQl in the methods.
		/// </summary>
		private bool _useStoredProcedure;	

		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the SqlNewsTypeProviderBase class.
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">Flag that whether to use a stored procedure.</param>
		/// <param name="providerInvariantName">The provider invariant name.</param>
		/// </summary>
		public SqlNewsTypeProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
		}
		
		#endregion

		#region Delete Methods
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="typeId">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// </remarks>
		public override bool Delete(TransactionManager transactionManager, System.Int32 typeId)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.NewsType_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@TypeId", DbType.Int32, typeId);
			
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));


			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// If we are using EntityTracking, we need to tell
			// the tracking service that this entity instance has
			// been deleted from the database.
			
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Mark the entity as deleted in the EntityManager if 
				// the EntityManager is being Tracked.
				Type entityType = typeof(NewsType);
				string entityTrackingKey = EntityLocator.ConstructKeyFromPkItems( entityType, typeId);
				
				EntityManager.StopTracking(entityTrackingKey);
			}
		
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			if ( results == 0 )
				return false;
				
			commandWrapper = null;
			return Convert.ToBoolean(results);
		}
		
		#endregion

		#region Find Methods

		/// <summary>
		/// Gets Rows from the datasource based on a WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A SqlFilterParameterCollection  with the parameters for the WHERE clause of the SQL statement to execute. If null, all records will be returned </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. If pageLength equals 0, all records are returned.</param>
		/// <param name="count">Number of rows in the DataSource that satisfy the where clause.</param>
		/// <returns>Returns a typed collection of NewsType objects.</returns>
		public override TList<NewsType> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A semicolon anywhere in the clause returns an empty list without touching the database.
			if (whereClause.IndexOf(";") > -1) return new TList<NewsType>();

			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.NewsType_Find", _useStoredProcedure);
			
			// Boolean indicating whether the supplied WHERE clause uses "OR" clause
			bool searchUsingOR = false;
			if (whereClause.IndexOf(" OR ") > 0) {
				searchUsingOR = true;
			}
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@TypeId", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ParentId", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TypeName", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Property", DbType.Byte, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Description", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ReadOnly", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@CreateDateTime", DbType.DateTime, System.DBNull.Value);
			// The split only sees upper-case " AND " and " OR ", and the whole clause, values
			// included, is lower-cased before the column names are matched.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] parameters = whereClause.ToLower().Split('|');
			
			foreach (string parameter in parameters)
			{
				if (parameter.Trim().StartsWith("typeid ")  || parameter.Trim().StartsWith("typeid="))
				{
					database.SetParameterValue(commandWrapper, "@TypeId", parameter.Replace("typeid", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("parentid ")  || parameter.Trim().StartsWith("parentid="))
				{
					database.SetParameterValue(commandWrapper, "@ParentId", parameter.Replace("parentid", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("typename ")  || parameter.Trim().StartsWith("typename="))
				{
					database.SetParameterValue(commandWrapper, "@TypeName", parameter.Replace("typename", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("property ")  || parameter.Trim().StartsWith("property="))
				{
					database.SetParameterValue(commandWrapper, "@Property", parameter.Replace("property", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("description ")  || parameter.Trim().StartsWith("description="))
				{
					database.SetParameterValue(commandWrapper, "@Description", parameter.Replace("description", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("readonly ")  || parameter.Trim().StartsWith("readonly="))
				{
					database.SetParameterValue(commandWrapper, "@ReadOnly", parameter.Replace("readonly", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("createdatetime ")  || parameter.Trim().StartsWith("createdatetime="))
				{
					database.SetParameterValue(commandWrapper, "@CreateDateTime", parameter.Replace("createdatetime", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + parameter);
				}
			}
			
			// retrieve data
			IDataReader reader = null;
			TList<NewsType> tmp = new TList<NewsType>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));

				if (transactionManager != null) {
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else {
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				Fill(reader, tmp, start, pageLength);

				// get row count
				if (reader.NextResult() && reader.Read()) {
					count = reader.GetInt32(0);
				}
		
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));					

			}
			finally
			{
				if (reader != null)
					reader.Close();
				commandWrapper = null;
			}
			
			return tmp;
		}
		
		/// <summary>
		/// Gets rows from the datasource that match the filter parameters, in the given order and page.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A SqlFilterParameterCollection  with the parameters for the WHERE clause.</param>
		/// <param name="orderBy">The ORDER BY clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource that satisfy the where clause.</param>
		/// <returns>Returns a typed collection of NewsType objects.</returns>
		public override TList<NewsType> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.NewsType_Find_Dynamic", typeof(NewsTypeColumn), parameters, orderBy, start, pageLength);
			if (parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter p = parameters[i];
					database.AddInParameter(commandWrapper, p.Name, p.DbType, p.GetValue());
				}
			}
			
			// retrieve data
			IDataReader reader = null;
			TList<NewsType> tmp = new TList<NewsType>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));

				if (transactionManager != null) {
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else {
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// The command already holds the page, so every row it returns is kept.
				Fill(reader, tmp, 0, int.MaxValue);

				// get row count
				count = tmp.Count;
				if (reader.NextResult() && reader.Read()) {
					count = reader.GetInt32(0);
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));					

			}
			finally
			{
				if (reader != null)
					reader.Close();
				commandWrapper = null;
			}
			
			return tmp;
		}

		#endregion
		
		#region Get By Methods

		/// <summary>
		/// Returns all rows from the NewsType table that match the criteria 'TypeId = @TypeId'.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="typeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. If pageLength equals 0, all records are returned.</param>
		/// <param name="count">Number of rows in the DataSource that satisfy the where clause.</param>
		public override NewsType GetByTypeId(TransactionManager transactionManager, System.Int32 typeId, int start, int pageLength, out int count)
		{
		
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper;
			commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.NewsType_GetByTypeId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@TypeId", DbType.Int32, typeId);
			
			// retrieve data
			IDataReader reader = null;
			TList<NewsType> tmp = new TList<NewsType>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByTypeId", tmp));

				if (transactionManager != null) {
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else {
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				Fill(reader, tmp, start, pageLength);

				// get row count
				count = -1;
				if (reader.NextResult() && reader.Read()) {
					count = reader.GetInt32(0);
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByTypeId", tmp));					

			}
			finally
			{
				if (reader != null)
					reader.Close();
				commandWrapper = null;
			}
			
			// A primary key matches at most one row; more than one is an error.
			if (tmp.Count == 1)
				return tmp[0];
			else if (tmp.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}

		#endregion
		
		#region GetAll Methods

		/// <summary>
		/// Gets All rows from the NewsType table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of NewsType objects.</returns>
		public override TList<NewsType> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.NewsType_Get_List", _useStoredProcedure);
			
			// retrieve and fill data
			IDataReader reader = null;
			TList<NewsType> tmp = new TList<NewsType>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", tmp));

				if (transactionManager != null) {
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else {
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				Fill(reader, tmp, start, pageLength);

				// get row count
				count = -1;
				if (reader.NextResult() && reader.Read()) {
					count = reader.GetInt32(0);
				}
		
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", tmp));					

			}
			finally
			{
				if (reader != null)
					reader.Close();
				commandWrapper = null;
			}
			
			return tmp;
		}
		
		#endregion
		
		#region GetPaged Methods
		
		/// <summary>
		/// Gets a page of rows from the NewsType table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The WHERE clause, sans the WHERE keyword.</param>
		/// <param name="orderBy">The ORDER BY clause, sans the ORDER BY keywords.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. If pageLength equals 0, all records are returned.</param>
		/// <param name="count">Number of rows in the DataSource that satisfy the where clause.</param>
		/// <returns>Returns a typed collection of NewsType objects.</returns>
		public override TList<NewsType> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.NewsType_GetPaged", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			// retrieve data
			IDataReader reader = null;
			TList<NewsType> tmp = new TList<NewsType>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
				
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// The command does the paging and ordering, so every row it returns is kept.
				Fill(reader, tmp, 0, int.MaxValue);

				// get row count
				count = tmp.Count;
				if (reader.NextResult() && reader.Read()) {
					count = reader.GetInt32(0);
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", tmp));					
			}
			catch (System.Exception)
			{
				throw;
			}
			finally
			{
				if (reader != null)
					reader.Close();
				commandWrapper = null;
			}
			
			return tmp;
		}

		#endregion		
		
		#region BulkInsert

		/// <summary>
		/// Inserts a collection of NewsType objects as efficiently as possible.
		/// </summary>
		/// <remarks>This method uses the .NET 2.0 SqlBulkCopy class so will only work with Microsoft SQL Server 2000 or later databases.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">The collection of NewsType objects to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<NewsType> entities)
		{
			SqlBulkCopy bulkCopy = null;

			if(transactionManager != null && transactionManager.IsOpen)
			{
				// do bulk copy inside transaction.
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
			    bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				// do bulk copy without transaction
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "NewsType";
			
			#region DataReader
			// Create DataTable with a structure compatible with the destination SQL Server database.
			// This datatable will be used by the SqlBulkCopy class to insert the data into SQL Server.
			DataTable dt = new DataTable();
			
			DataColumn TypeId = dt.Columns.Add("TypeId",typeof(System.Int32));
			TypeId.AllowDBNull = false;
			
			DataColumn ParentId = dt.Columns.Add("ParentId",typeof(System.Int32));
			ParentId.AllowDBNull = true;
			
			DataColumn TypeName = dt.Columns.Add("TypeName",typeof(System.String));
			TypeName.AllowDBNull = true;
			
			DataColumn Property = dt.Columns.Add("Property",typeof(System.Byte));
			Property.AllowDBNull = false;
			
			DataColumn Description = dt.Columns.Add("Description",typeof(System.String));
			Description.AllowDBNull = true;
			
			DataColumn ReadOnly = dt.Columns.Add("ReadOnly",typeof(System.Boolean));
			ReadOnly.AllowDBNull = true;
			
			DataColumn CreateDateTime = dt.Columns.Add("CreateDateTime",typeof(System.DateTime));
			CreateDateTime.AllowDBNull = true;
			
			bulkCopy.ColumnMappings.Add("TypeId","TypeId");
			bulkCopy.ColumnMappings.Add("ParentId","ParentId");
			bulkCopy.ColumnMappings.Add("TypeName","TypeName");
			bulkCopy.ColumnMappings.Add("Property","Property");
			bulkCopy.ColumnMappings.Add("Description","Description");
			bulkCopy.ColumnMappings.Add("ReadOnly","ReadOnly");
			bulkCopy.ColumnMappings.Add("CreateDateTime","CreateDateTime");
			
			foreach (NewsType entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
			
				DataRow row = dt.NewRow();
			
				row["TypeId"] = entity.TypeId;
				row["ParentId"] = ( entity.ParentId.HasValue )? (object)entity.ParentId : System.DBNull.Value;
				row["TypeName"] = entity.TypeName;
				row["Property"] = entity.Property;
				row["Description"] = entity.Description;
				row["ReadOnly"] = ( entity.ReadOnly.HasValue )? (object)entity.ReadOnly : System.DBNull.Value;
				row["CreateDateTime"] = ( entity.CreateDateTime.HasValue )? (object)entity.CreateDateTime : System.DBNull.Value;
				
				dt.Rows.Add(row);
			}
			
			try
			{
				bulkCopy.WriteToServer(dt);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			#endregion

			foreach (NewsType entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
			
				// accept changes
				entity.AcceptChanges();
			}
		}
		
		#endregion

		#region Insert Methods
		
		/// <summary>
		/// Inserts a NewsType record.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">NewsType entity</param>
		/// <remarks>
		///	Insert ignores and complex properties and unsupported members (such as arrays) during insert.
		/// </remarks>
		public override bool Insert(TransactionManager transactionManager, NewsType entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.NewsType_Insert", _useStoredProcedure);
			// @TypeId is an output parameter, four bytes for an int, filled by the command
			// with the identity value the database assigned.
			database.AddOutParameter(commandWrapper, "@TypeId", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@ParentId", DbType.Int32, ( entity.ParentId.HasValue )? (object)entity.ParentId : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TypeName", DbType.String, entity.TypeName);
			database.AddInParameter(commandWrapper, "@Property", DbType.Byte, entity.Property);
			database.AddInParameter(commandWrapper, "@Description", DbType.String, entity.Description);
			database.AddInParameter(commandWrapper, "@ReadOnly", DbType.Boolean, ( entity.ReadOnly.HasValue )? (object)entity.ReadOnly : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@CreateDateTime", DbType.DateTime, ( entity.CreateDateTime.HasValue )? (object)entity.CreateDateTime : System.DBNull.Value);
			int results = 0;

			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));


			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The new key can only be read once the command has run.
			entity.TypeId = (System.Int32)database.GetParameterValue(commandWrapper, "@TypeId");
			// Commit changes so that Original Values == Current values
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Update Methods

		/// <summary>
		/// Updates a NewsType record.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">NewsType entity</param>
		public override bool Update(TransactionManager transactionManager, NewsType entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.NewsType_Update", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@TypeId", DbType.Int32, entity.TypeId);
			database.AddInParameter(commandWrapper, "@ParentId", DbType.Int32, ( entity.ParentId.HasValue )? (object)entity.ParentId : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TypeName", DbType.String, entity.TypeName);
			database.AddInParameter(commandWrapper, "@Property", DbType.Byte, entity.Property);
			database.AddInParameter(commandWrapper, "@Description", DbType.String, entity.Description);
			database.AddInParameter(commandWrapper, "@ReadOnly", DbType.Boolean, ( entity.ReadOnly.HasValue )? (object)entity.ReadOnly : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@CreateDateTime", DbType.DateTime, ( entity.CreateDateTime.HasValue )? (object)entity.CreateDateTime : System.DBNull.Value);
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
			// If we are using EntityTracking, we need to tell
			// the tracking service that this entity instance has
			// changed and needs to be updated in memory as well
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			// Commit changes so that Original Values == Current values
			entity.AcceptChanges();
			
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			
			
			return Convert.ToBoolean(results);
		}
		
		#endregion
	}
}
