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
	/// This class is the datasource for the CallHistory database. 
	/// </summary>
	public class SqlCallHistoryProviderBase : CallHistoryProviderBase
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
		/// Initializes a new instance of the SqlCallHistoryProviderBase class.
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">Flag that whether to use a stored procedure.</param>
		/// <param name="providerInvariantName">The provider invariant name.</param>
		/// </summary>
		public SqlCallHistoryProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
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
		public override bool Delete(TransactionManager transactionManager, System.Int32 pkid)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.CallHistory_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PKID", DbType.Int32, pkid);
			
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
				Type entityType = typeof(CallHistory);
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
		/// <returns>Returns a typed collection of CallHistory objects.</returns>
		public override TList<CallHistory> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A semicolon anywhere in the clause returns an empty list without touching the database.
			if (whereClause.IndexOf(";") > -1) return new TList<CallHistory>();

			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.CallHistory_Find", _useStoredProcedure);
			
			// Boolean indicating whether the supplied WHERE clause uses "OR" clause
			bool searchUsingOR = false;
			if (whereClause.IndexOf(" OR ") > 0) {
				searchUsingOR = true;
			}
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@PKID", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@UserID", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@UserPhoneNumber", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ServiceID", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ServicePhoneNumber", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@SequenceNumber", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Price", DbType.Currency, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Remark", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@StartTime", DbType.DateTime, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@EndTime", DbType.DateTime, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Status", DbType.Byte, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Cause", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@CreateTime", DbType.DateTime, System.DBNull.Value);
			// The split only sees upper-case " AND " and " OR ", and the whole clause, values
			// included, is lower-cased before the column names are matched.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] parameters = whereClause.ToLower().Split('|');
			
			foreach (string parameter in parameters)
			{
				if (parameter.Trim().StartsWith("pkid ")  || parameter.Trim().StartsWith("pkid="))
				{
					database.SetParameterValue(commandWrapper, "@PKID", parameter.Replace("pkid", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("userid ")  || parameter.Trim().StartsWith("userid="))
				{
					database.SetParameterValue(commandWrapper, "@UserID", parameter.Replace("userid", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("userphonenumber ")  || parameter.Trim().StartsWith("userphonenumber="))
				{
					database.SetParameterValue(commandWrapper, "@UserPhoneNumber", parameter.Replace("userphonenumber", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("serviceid ")  || parameter.Trim().StartsWith("serviceid="))
				{
					database.SetParameterValue(commandWrapper, "@ServiceID", parameter.Replace("serviceid", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("servicephonenumber ")  || parameter.Trim().StartsWith("servicephonenumber="))
				{
					database.SetParameterValue(commandWrapper, "@ServicePhoneNumber", parameter.Replace("servicephonenumber", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("sequencenumber ")  || parameter.Trim().StartsWith("sequencenumber="))
				{
					database.SetParameterValue(commandWrapper, "@SequenceNumber", parameter.Replace("sequencenumber", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("price ")  || parameter.Trim().StartsWith("price="))
				{
					database.SetParameterValue(commandWrapper, "@Price", parameter.Replace("price", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("remark ")  || parameter.Trim().StartsWith("remark="))
				{
					database.SetParameterValue(commandWrapper, "@Remark", parameter.Replace("remark", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("starttime ")  || parameter.Trim().StartsWith("starttime="))
				{
					database.SetParameterValue(commandWrapper, "@StartTime", parameter.Replace("starttime", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("endtime ")  || parameter.Trim().StartsWith("endtime="))
				{
					database.SetParameterValue(commandWrapper, "@EndTime", parameter.Replace("endtime", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("status ")  || parameter.Trim().StartsWith("status="))
				{
					database.SetParameterValue(commandWrapper, "@Status", parameter.Replace("status", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("cause ")  || parameter.Trim().StartsWith("cause="))
				{
					database.SetParameterValue(commandWrapper, "@Cause", parameter.Replace("cause", "").Trim().TrimStart('=').Trim().Trim('\''));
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
			TList<CallHistory> tmp = new TList<CallHistory>();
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
		/// <returns>Returns a typed collection of CallHistory objects.</returns>
		public override TList<CallHistory> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.CallHistory_Find_Dynamic", typeof(CallHistoryColumn), parameters, orderBy, start, pageLength);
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
			TList<CallHistory> tmp = new TList<CallHistory>();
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
		/// Returns all rows from the CallHistory table that match the criteria 'PKID = @PKID'.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="pkid"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. If pageLength equals 0, all records are returned.</param>
		/// <param name="count">Number of rows in the DataSource that satisfy the where clause.</param>
		public override CallHistory GetByPKID(TransactionManager transactionManager, System.Int32 pkid, int start, int pageLength, out int count)
		{
		
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper;
			commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.CallHistory_GetByPKID", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PKID", DbType.Int32, pkid);
			
			// retrieve data
			IDataReader reader = null;
			TList<CallHistory> tmp = new TList<CallHistory>();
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
		/// Gets All rows from the CallHistory table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of CallHistory objects.</returns>
		public override TList<CallHistory> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.CallHistory_Get_List", _useStoredProcedure);
			
			// retrieve and fill data
			IDataReader reader = null;
			TList<CallHistory> tmp = new TList<CallHistory>();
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
		/// Gets a page of rows from the CallHistory table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The WHERE clause, sans the WHERE keyword.</param>
		/// <param name="orderBy">The ORDER BY clause, sans the ORDER BY keywords.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. If pageLength equals 0, all records are returned.</param>
		/// <param name="count">Number of rows in the DataSource that satisfy the where clause.</param>
		/// <returns>Returns a typed collection of CallHistory objects.</returns>
		public override TList<CallHistory> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.CallHistory_GetPaged", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			// retrieve data
			IDataReader reader = null;
			TList<CallHistory> tmp = new TList<CallHistory>();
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
		/// Inserts a collection of CallHistory objects as efficiently as possible.
		/// </summary>
		/// <remarks>This method uses the .NET 2.0 SqlBulkCopy class so will only work with Microsoft SQL Server 2000 or later databases.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">The collection of CallHistory objects to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<CallHistory> entities)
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
			bulkCopy.DestinationTableName = "CallHistory";
			
			#region DataReader
			// Create DataTable with a structure compatible with the destination SQL Server database.
			// This datatable will be used by the SqlBulkCopy class to insert the data into SQL Server.
			DataTable dt = new DataTable();
			
			DataColumn PKID = dt.Columns.Add("PKID",typeof(System.Int32));
			PKID.AllowDBNull = false;
			
			DataColumn UserID = dt.Columns.Add("UserID",typeof(System.Int32));
			UserID.AllowDBNull = false;
			
			DataColumn UserPhoneNumber = dt.Columns.Add("UserPhoneNumber",typeof(System.String));
			UserPhoneNumber.AllowDBNull = false;
			
			DataColumn ServiceID = dt.Columns.Add("ServiceID",typeof(System.Int32));
			ServiceID.AllowDBNull = false;
			
			DataColumn ServicePhoneNumber = dt.Columns.Add("ServicePhoneNumber",typeof(System.String));
			ServicePhoneNumber.AllowDBNull = false;
			
			DataColumn SequenceNumber = dt.Columns.Add("SequenceNumber",typeof(System.String));
			SequenceNumber.AllowDBNull = true;
			
			DataColumn Price = dt.Columns.Add("Price",typeof(System.Decimal));
			Price.AllowDBNull = false;
			
			DataColumn Remark = dt.Columns.Add("Remark",typeof(System.String));
			Remark.AllowDBNull = true;
			
			DataColumn StartTime = dt.Columns.Add("StartTime",typeof(System.DateTime));
			StartTime.AllowDBNull = false;
			
			DataColumn EndTime = dt.Columns.Add("EndTime",typeof(System.DateTime));
			EndTime.AllowDBNull = true;
			
			DataColumn Status = dt.Columns.Add("Status",typeof(System.Byte));
			Status.AllowDBNull = false;
			
			DataColumn Cause = dt.Columns.Add("Cause",typeof(System.String));
			Cause.AllowDBNull = true;
			
			DataColumn CreateTime = dt.Columns.Add("CreateTime",typeof(System.DateTime));
			CreateTime.AllowDBNull = false;
			
			bulkCopy.ColumnMappings.Add("PKID","PKID");
			bulkCopy.ColumnMappings.Add("UserID","UserID");
			bulkCopy.ColumnMappings.Add("UserPhoneNumber","UserPhoneNumber");
			bulkCopy.ColumnMappings.Add("ServiceID","ServiceID");
			bulkCopy.ColumnMappings.Add("ServicePhoneNumber","ServicePhoneNumber");
			bulkCopy.ColumnMappings.Add("SequenceNumber","SequenceNumber");
			bulkCopy.ColumnMappings.Add("Price","Price");
			bulkCopy.ColumnMappings.Add("Remark","Remark");
			bulkCopy.ColumnMappings.Add("StartTime","StartTime");
			bulkCopy.ColumnMappings.Add("EndTime","EndTime");
			bulkCopy.ColumnMappings.Add("Status","Status");
			bulkCopy.ColumnMappings.Add("Cause","Cause");
			bulkCopy.ColumnMappings.Add("CreateTime","CreateTime");
			
			foreach (CallHistory entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
			
				DataRow row = dt.NewRow();
			
				row["PKID"] = entity.PKID;
				row["UserID"] = entity.UserID;
				row["UserPhoneNumber"] = entity.UserPhoneNumber;
				row["ServiceID"] = entity.ServiceID;
				row["ServicePhoneNumber"] = entity.ServicePhoneNumber;
				row["SequenceNumber"] = entity.SequenceNumber;
				row["Price"] = entity.Price;
				row["Remark"] = entity.Remark;
				row["StartTime"] = entity.StartTime;
				row["EndTime"] = ( entity.EndTime.HasValue )? (object)entity.EndTime : System.DBNull.Value;
				row["Status"] = entity.Status;
				row["Cause"] = entity.Cause;
				row["CreateTime"] = entity.CreateTime;
				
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

			foreach (CallHistory entity in entities)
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
		/// Inserts a CallHistory record.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">CallHistory entity</param>
		/// <remarks>
		///	Insert ignores and complex properties and unsupported members (such as arrays) during insert.
		/// </remarks>
		public override bool Insert(TransactionManager transactionManager, CallHistory entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.CallHistory_Insert", _useStoredProcedure);
			// @PKID is an output parameter, four bytes for an int, filled by the command
			// with the identity value the database assigned.
			database.AddOutParameter(commandWrapper, "@PKID", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@UserID", DbType.Int32, entity.UserID);
			database.AddInParameter(commandWrapper, "@UserPhoneNumber", DbType.AnsiString, entity.UserPhoneNumber);
			database.AddInParameter(commandWrapper, "@ServiceID", DbType.Int32, entity.ServiceID);
			database.AddInParameter(commandWrapper, "@ServicePhoneNumber", DbType.AnsiString, entity.ServicePhoneNumber);
			database.AddInParameter(commandWrapper, "@SequenceNumber", DbType.AnsiString, entity.SequenceNumber);
			database.AddInParameter(commandWrapper, "@Price", DbType.Currency, entity.Price);
			database.AddInParameter(commandWrapper, "@Remark", DbType.String, entity.Remark);
			database.AddInParameter(commandWrapper, "@StartTime", DbType.DateTime, entity.StartTime);
			database.AddInParameter(commandWrapper, "@EndTime", DbType.DateTime, ( entity.EndTime.HasValue )? (object)entity.EndTime : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Status", DbType.Byte, entity.Status);
			database.AddInParameter(commandWrapper, "@Cause", DbType.String, entity.Cause);
			database.AddInParameter(commandWrapper, "@CreateTime", DbType.DateTime, entity.CreateTime);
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
			
			// The new key can only be read once the command has run; callers use it right
			// after Insert returns.
			entity.PKID = (System.Int32)database.GetParameterValue(commandWrapper, "@PKID");
			// Commit changes so that Original Values == Current values
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Update Methods

		/// <summary>
		/// Updates a CallHistory record.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">CallHistory entity</param>
		public override bool Update(TransactionManager transactionManager, CallHistory entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.CallHistory_Update", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@PKID", DbType.Int32, entity.PKID);
			database.AddInParameter(commandWrapper, "@UserID", DbType.Int32, entity.UserID);
			database.AddInParameter(commandWrapper, "@UserPhoneNumber", DbType.AnsiString, entity.UserPhoneNumber);
			database.AddInParameter(commandWrapper, "@ServiceID", DbType.Int32, entity.ServiceID);
			database.AddInParameter(commandWrapper, "@ServicePhoneNumber", DbType.AnsiString, entity.ServicePhoneNumber);
			database.AddInParameter(commandWrapper, "@SequenceNumber", DbType.AnsiString, entity.SequenceNumber);
			database.AddInParameter(commandWrapper, "@Price", DbType.Currency, entity.Price);
			database.AddInParameter(commandWrapper, "@Remark", DbType.String, entity.Remark);
			database.AddInParameter(commandWrapper, "@StartTime", DbType.DateTime, entity.StartTime);
			database.AddInParameter(commandWrapper, "@EndTime", DbType.DateTime, ( entity.EndTime.HasValue )? (object)entity.EndTime : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Status", DbType.Byte, entity.Status);
			database.AddInParameter(commandWrapper, "@Cause", DbType.String, entity.Cause);
			database.AddInParameter(commandWrapper, "@CreateTime", DbType.DateTime, entity.CreateTime);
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
