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
	/// This class is the datasource for the IUser database. 
	/// </summary>
	public class SqlIUserProviderBase : IUserProviderBase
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
		/// Initializes a new instance of the SqlIUserProviderBase class.
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">Flag that whether to use a stored procedure.</param>
		/// <param name="providerInvariantName">The provider invariant name.</param>
		/// </summary>
		public SqlIUserProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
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
		/// <param name="pkid">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// </remarks>
		public override bool Delete(TransactionManager transactionManager, System.Guid pkid)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IUser_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PKID", DbType.Guid, pkid);
			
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
				Type entityType = typeof(IUser);
				string entityTrackingKey = EntityLocator.ConstructKeyFromPkItems( entityType, pkid);
				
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
		/// <returns>Returns a typed collection of IUser objects.</returns>
		public override TList<IUser> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A semicolon anywhere in the clause returns an empty list without touching the database.
			if (whereClause.IndexOf(";") > -1) return new TList<IUser>();

			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IUser_Find", _useStoredProcedure);
			
			// Boolean indicating whether the supplied WHERE clause uses "OR" clause
			bool searchUsingOR = false;
			if (whereClause.IndexOf(" OR ") > 0) {
				searchUsingOR = true;
			}
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@PKID", DbType.Guid, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@UserID", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IUserID", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IUserName", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Password", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Balance", DbType.Currency, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@SystemSettingID", DbType.Guid, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@CreateTime", DbType.DateTime, System.DBNull.Value);
			// The split only sees upper-case " AND " and " OR ", and the whole clause, values
			// included, is lower-cased before the column names are matched.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] parameters = whereClause.ToLower().Split('|');
			
			foreach (string parameter in parameters)
			{
				if (parameter.Trim().StartsWith("pkid ")  || parameter.Trim().StartsWith("pkid="))
				{
					database.SetParameterValue(commandWrapper, "@PKID", new Guid(parameter.Replace("pkid", "").Trim().TrimStart('=').Trim().Trim('\'')));
				}
				else if (parameter.Trim().StartsWith("userid ")  || parameter.Trim().StartsWith("userid="))
				{
					database.SetParameterValue(commandWrapper, "@UserID", parameter.Replace("userid", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("iuserid ")  || parameter.Trim().StartsWith("iuserid="))
				{
					database.SetParameterValue(commandWrapper, "@IUserID", parameter.Replace("iuserid", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("iusername ")  || parameter.Trim().StartsWith("iusername="))
				{
					database.SetParameterValue(commandWrapper, "@IUserName", parameter.Replace("iusername", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("password ")  || parameter.Trim().StartsWith("password="))
				{
					database.SetParameterValue(commandWrapper, "@Password", parameter.Replace("password", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("balance ")  || parameter.Trim().StartsWith("balance="))
				{
					database.SetParameterValue(commandWrapper, "@Balance", parameter.Replace("balance", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("systemsettingid ")  || parameter.Trim().StartsWith("systemsettingid="))
				{
					database.SetParameterValue(commandWrapper, "@SystemSettingID", new Guid(parameter.Replace("systemsettingid", "").Trim().TrimStart('=').Trim().Trim('\'')));
				}
				else if (parameter.Trim().StartsWith("createtime ")  || parameter.Trim().StartsWith("createtime="))
				{
					database.SetParameterValue(commandWrapper, "@CreateTime", parameter.Replace("createtime", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + parameter);
				}
			}
			
			// retrieve data
			IDataReader reader = null;
			TList<IUser> tmp = new TList<IUser>();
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
		/// <returns>Returns a typed collection of IUser objects.</returns>
		public override TList<IUser> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IUser_Find_Dynamic", typeof(IUserColumn), parameters, orderBy, start, pageLength);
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
			TList<IUser> tmp = new TList<IUser>();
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
		/// Returns all rows from the IUser table that match the criteria 'PKID = @PKID'.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="pkid"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. If pageLength equals 0, all records are returned.</param>
		/// <param name="count">Number of rows in the DataSource that satisfy the where clause.</param>
		public override IUser GetByPKID(TransactionManager transactionManager, System.Guid pkid, int start, int pageLength, out int count)
		{
		
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper;
			commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IUser_GetByPKID", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PKID", DbType.Guid, pkid);
			
			// retrieve data
			IDataReader reader = null;
			TList<IUser> tmp = new TList<IUser>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPKID", tmp));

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

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPKID", tmp));					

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
		/// Gets All rows from the IUser table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of IUser objects.</returns>
		public override TList<IUser> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IUser_Get_List", _useStoredProcedure);
			
			// retrieve and fill data
			IDataReader reader = null;
			TList<IUser> tmp = new TList<IUser>();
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
		/// Gets a page of rows from the IUser table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The WHERE clause, sans the WHERE keyword.</param>
		/// <param name="orderBy">The ORDER BY clause, sans the ORDER BY keywords.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. If pageLength equals 0, all records are returned.</param>
		/// <param name="count">Number of rows in the DataSource that satisfy the where clause.</param>
		/// <returns>Returns a typed collection of IUser objects.</returns>
		public override TList<IUser> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IUser_GetPaged", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			// retrieve data
			IDataReader reader = null;
			TList<IUser> tmp = new TList<IUser>();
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
		/// Inserts a collection of IUser objects as efficiently as possible.
		/// </summary>
		/// <remarks>This method uses the .NET 2.0 SqlBulkCopy class so will only work with Microsoft SQL Server 2000 or later databases.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">The collection of IUser objects to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<IUser> entities)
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
			bulkCopy.DestinationTableName = "IUser";
			
			#region DataReader
			// Create DataTable with a structure compatible with the destination SQL Server database.
			// This datatable will be used by the SqlBulkCopy class to insert the data into SQL Server.
			DataTable dt = new DataTable();
			
			DataColumn PKID = dt.Columns.Add("PKID",typeof(System.Guid));
			PKID.AllowDBNull = false;
			
			DataColumn UserID = dt.Columns.Add("UserID",typeof(System.Int32));
			UserID.AllowDBNull = true;
			
			DataColumn IUserID = dt.Columns.Add("IUserID",typeof(System.String));
			IUserID.AllowDBNull = false;
			
			DataColumn IUserName = dt.Columns.Add("IUserName",typeof(System.String));
			IUserName.AllowDBNull = true;
			
			DataColumn Password = dt.Columns.Add("Password",typeof(System.String));
			Password.AllowDBNull = false;
			
			DataColumn Balance = dt.Columns.Add("Balance",typeof(System.Decimal));
			Balance.AllowDBNull = true;
			
			DataColumn SystemSettingID = dt.Columns.Add("SystemSettingID",typeof(System.Guid));
			SystemSettingID.AllowDBNull = false;
			
			DataColumn CreateTime = dt.Columns.Add("CreateTime",typeof(System.DateTime));
			CreateTime.AllowDBNull = true;
			
			bulkCopy.ColumnMappings.Add("PKID","PKID");
			bulkCopy.ColumnMappings.Add("UserID","UserID");
			bulkCopy.ColumnMappings.Add("IUserID","IUserID");
			bulkCopy.ColumnMappings.Add("IUserName","IUserName");
			bulkCopy.ColumnMappings.Add("Password","Password");
			bulkCopy.ColumnMappings.Add("Balance","Balance");
			bulkCopy.ColumnMappings.Add("SystemSettingID","SystemSettingID");
			bulkCopy.ColumnMappings.Add("CreateTime","CreateTime");
			
			foreach (IUser entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
			
				DataRow row = dt.NewRow();
			
				row["PKID"] = entity.PKID;
				row["UserID"] = ( entity.UserID.HasValue )? (object)entity.UserID : System.DBNull.Value;
				row["IUserID"] = entity.IUserID;
				row["IUserName"] = entity.IUserName;
				row["Password"] = entity.Password;
				row["Balance"] = ( entity.Balance.HasValue )? (object)entity.Balance : System.DBNull.Value;
				row["SystemSettingID"] = entity.SystemSettingID;
				row["CreateTime"] = ( entity.CreateTime.HasValue )? (object)entity.CreateTime : System.DBNull.Value;
				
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

			foreach (IUser entity in entities)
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
		/// Inserts a IUser record.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">IUser entity</param>
		/// <remarks>
		///	Insert ignores and complex properties and unsupported members (such as arrays) during insert.
		/// </remarks>
		public override bool Insert(TransactionManager transactionManager, IUser entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IUser_Insert", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PKID", DbType.Guid, entity.PKID);
			database.AddInParameter(commandWrapper, "@UserID", DbType.Int32, ( entity.UserID.HasValue )? (object)entity.UserID : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IUserID", DbType.AnsiString, entity.IUserID);
			database.AddInParameter(commandWrapper, "@IUserName", DbType.AnsiString, entity.IUserName);
			database.AddInParameter(commandWrapper, "@Password", DbType.AnsiString, entity.Password);
			database.AddInParameter(commandWrapper, "@Balance", DbType.Currency, ( entity.Balance.HasValue )? (object)entity.Balance : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@SystemSettingID", DbType.Guid, entity.SystemSettingID);
			database.AddInParameter(commandWrapper, "@CreateTime", DbType.DateTime, ( entity.CreateTime.HasValue )? (object)entity.CreateTime : System.DBNull.Value);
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
			
			entity.OriginalPKID = entity.PKID;
			// Commit changes so that Original Values == Current values
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Update Methods

		/// <summary>
		/// Updates a IUser record.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">IUser entity</param>
		public override bool Update(TransactionManager transactionManager, IUser entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IUser_Update", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@PKID", DbType.Guid, entity.PKID);
			database.AddInParameter(commandWrapper, "@OriginalPKID", DbType.Guid, entity.OriginalPKID);
			database.AddInParameter(commandWrapper, "@UserID", DbType.Int32, ( entity.UserID.HasValue )? (object)entity.UserID : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IUserID", DbType.AnsiString, entity.IUserID);
			database.AddInParameter(commandWrapper, "@IUserName", DbType.AnsiString, entity.IUserName);
			database.AddInParameter(commandWrapper, "@Password", DbType.AnsiString, entity.Password);
			database.AddInParameter(commandWrapper, "@Balance", DbType.Currency, ( entity.Balance.HasValue )? (object)entity.Balance : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@SystemSettingID", DbType.Guid, entity.SystemSettingID);
			database.AddInParameter(commandWrapper, "@CreateTime", DbType.DateTime, ( entity.CreateTime.HasValue )? (object)entity.CreateTime : System.DBNull.Value);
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
			entity.OriginalPKID = entity.PKID;
			
			// Commit changes so that Original Values == Current values
			entity.AcceptChanges();
			
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			
			
			return Convert.ToBoolean(results);
		}
		
		#endregion
	}
}
