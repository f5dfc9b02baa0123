using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Zennelix.Data;
using Zennelix.Data.Bases;
using Zennelix.Entities;
using SD = System.Data;

namespace Zennelix.Data.SqlClient
{	
	///<summary>
	/// This class is the base class for any <see cref="ServiceEvaluationProviderBase"/> implementation.
	/// It exposes methods to do <c>non Transactional</c> CRUD using the caller's implementation of a wrapper class (e.g. SQLServerHelper).
	/// This super-type contains Update methods that takes just the modified columns along with the primary keys.
	///</summary>
	///<revision>1.3</revision>
	public class SqlServiceEvaluationProviderBase : Zennelix.Data.Bases.ServiceEvaluationProviderBase
	{	
		#region New Constructors paramerterized with connectionString, UseStoreProcedure and providerInvariantName
		
		/// <summary>
		/// Constructor
		/// </summary>
		public SqlServiceEvaluationProviderBase() : base()
		{
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public SqlServiceEvaluationProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// These three values are stored only; every operation builds a new SqlDatabase from
			// the connection string when it runs.
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}

		#region Connection Properties
		/// <summary>
		/// Connection 变量
		/// </summary>
		string _connectionString;
		
		/// <summary>
		/// 数据连接字符串属性
		/// </summary>
		public string ConnectionString
		{
			get {return  _connectionString;}
			set {_connectionString = value;}
		}
		
		bool _useStoredProcedure;
		
		public bool UseStoredProcedure
		{
			get {return  _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}
		
		string _providerInvariantName;
		
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}
		#endregion

		#endregion
		
		#region Delete Methods

		/// <summary>
		///	Deletes a row from the <see cref="Zennelix.Entities.ServiceEvaluation"/> key.
		///	<remark>
		///		Deletes based on primary key(s).
		///	</remark>
		/// </summary>
		/// <param name="transactionManager"><see cref="Zennelix.Data.TransactionManager"/> object</param>
		/// <param name="pkid"> Unique identifier. Primary Key.</param>
		/// <returns>Returns true if operation suceeded</returns>
		public override bool Delete(TransactionManager transactionManager, System.Guid pkid)
		{
			// Create instance of the database object to use for the operation
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceEvaluation_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PKID", DbType.Guid, pkid);
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				// Execute command in database
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
		    // The deleted key is removed from the entity tracker, so a later lookup does not
		    // return a cached copy of a row that no longer exists. This runs even when no row was
		    // deleted.
		    if (DataRepository.Provider.EnableEntityTracking)
		    {
                Type entityType = typeof(Zennelix.Entities.ServiceEvaluation);
                string entityTrackingKey = Zennelix.Entities.EntityLocator.ConstructKeyFromPkItems(entityType, pkid);
				EntityManager.StopTracking(entityTrackingKey);
			}
			
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			// false means no row had this key; it is not an error.
			return (results != 0 ? true : false);		// return true if any rows deleted		
		}
		
		#endregion
		
		#region Find Methods		

		/// <summary>
		/// 	Gets a collection of <see cref="Zennelix.Entities.ServiceEvaluation"/> objects from the DataSource filtered by the given parameter.
		/// </summary>
		/// <remarks> The Operator must be a valid SQL 7 operator. Unexpected results can occur if an invalid operator is used.</remarks>
		/// <param name="transactionManager">The <see cref="Zennelix.Data.TransactionManager"/> object to be used</param>
		/// <param name="whereClause">SQL WHERE clause</param>
		/// <param name="start">包括首行，返回行索引从0开始</param>
		/// <param name="pageLength">返回行的数量</param>
		/// <param name="count">总记录数</param>
		/// <returns>Returns a typed collection of <c>ServiceEvaluation</c> objects.</returns>
		public override Zennelix.Entities.TList<Zennelix.Entities.ServiceEvaluation> Find(Zennelix.Data.TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A where clause containing a semicolon is refused outright: an empty list comes back
			// and count stays -1, so callers cannot tell this apart from a query that matched
			// nothing.
			if(whereClause.IndexOf(";") > -1) return new TList<Zennelix.Entities.ServiceEvaluation>();
			// Create instance of the database object to use for the operation
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceEvaluation_Find", _useStoredProcedure);
			bool searchUsingOR = false;
			// One " OR " anywhere switches the whole search to OR mode; mixed AND/OR clauses are
			// not grouped, every condition is joined the same way.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// Every column starts as DBNull so that a column absent from the clause is passed as
			// null to the procedure.
			database.AddInParameter(commandWrapper, "@PKID", DbType.Guid, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ServiceID", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@UserID", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Score", DbType.Byte, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Reason", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CreateTime", DbType.DateTime, DBNull.Value);
			// The clause is split on " AND " and " OR " only as written in upper case with single
			// spaces; "a and b" stays one item and then fails the prefix checks below. For example
			// "PKID = 'x' AND Score = 5" becomes the items "pkid = 'x'" and "score = 5".
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Lower-casing happens before the values are extracted, so string values such as
			// Reason reach the parameter in lower case.
			string[] items = whereClause.ToLower().Split(new char[] {'|'} );
			char[] charMap = new char[] { '=' };
			char[] charMap2 = new char[] { '\'' };
			foreach (string item in items)
			{
				// Each test needs the column name followed by a space or '=', so "pkid" never
				// matches a longer name that merely starts with it. The value is what remains
				// after removing the name, a leading '=', whitespace and surrounding single
				// quotes.
				if (item.Trim().StartsWith("pkid ") || item.Trim().StartsWith("pkid="))
				{
					// Only PKID is converted here; a value that is not a GUID makes the Guid
					// constructor throw a FormatException.
					database.SetParameterValue(commandWrapper, "@PKID", new System.Guid(item.Replace("pkid","").Trim().TrimStart(charMap).Trim().Trim(charMap2)));
					continue;
				}
				
				if (item.Trim().StartsWith("serviceid ") || item.Trim().StartsWith("serviceid="))
				{
					// The value is passed as a string and left to the provider to convert to the
					// declared DbType when the command runs.
					database.SetParameterValue(commandWrapper, "@ServiceID", item.Replace("serviceid","").Trim().TrimStart(charMap).Trim().Trim(charMap2));
					continue;
				}
				
				if (item.Trim().StartsWith("userid ") || item.Trim().StartsWith("userid="))
				{
					database.SetParameterValue(commandWrapper, "@UserID", item.Replace("userid","").Trim().TrimStart(charMap).Trim().Trim(charMap2));
					continue;
				}
				
				if (item.Trim().StartsWith("score ") || item.Trim().StartsWith("score="))
				{
					database.SetParameterValue(commandWrapper, "@Score", item.Replace("score","").Trim().TrimStart(charMap).Trim().Trim(charMap2));
					continue;
				}
				
				if (item.Trim().StartsWith("reason ") || item.Trim().StartsWith("reason="))
				{
					// Replace removes every occurrence of "reason", including any inside the value
					// itself, not only the leading column name.
					database.SetParameterValue(commandWrapper, "@Reason", item.Replace("reason","").Trim().TrimStart(charMap).Trim().Trim(charMap2));
					continue;
				}
				
				if (item.Trim().StartsWith("createtime ") || item.Trim().StartsWith("createtime="))
				{
					database.SetParameterValue(commandWrapper, "@CreateTime", item.Replace("createtime","").Trim().TrimStart(charMap).Trim().Trim(charMap2));
					continue;
				}
				
				// Any fragment that names none of the six columns, or uses an operator the parsing
				// cannot read, stops the whole call with an ArgumentException before the database
				// is touched.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + item);
			}
			
			IDataReader reader = null;
			TList<Zennelix.Entities.ServiceEvaluation> rows = new TList<Zennelix.Entities.ServiceEvaluation>();
			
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
				// Paging happens here on the client: Fill skips the first start rows and keeps at
				// most pageLength, while the server returns every matching row.
				Fill(reader, rows, start, pageLength);
				
				// The procedure may return a second result set holding the total row count;
				// without it count keeps its earlier value.
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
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

		#endregion Find Methods

		#region Get Methods
		
		/// <summary>
		/// 	Gets all rows from the datasource.
		/// </summary>
		/// <returns>Returns all rows.</returns>
		public override Zennelix.Entities.TList<Zennelix.Entities.ServiceEvaluation> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength,out int count)
		{
			// Create instance of the database object to use for the operation
			Database database = new SqlDatabase(_connectionString);
			
			// In this overload paging and ordering go into building the command itself, so Fill
			// below takes every returned row.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceEvaluation_Find_Dynamic", typeof(Zennelix.Entities.ServiceEvaluationColumn), parameters, orderBy, start, pageLength);

			if (null != parameters)
			{
				foreach(SqlFilterParameter p in parameters)
				{
					database.AddInParameter(commandWrapper, p.Name, p.DbType, p.GetValue());
				}
			}

			TList<Zennelix.Entities.ServiceEvaluation> rows = new TList<Zennelix.Entities.ServiceEvaluation>();
			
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
				Fill(reader, rows, 0, int.MaxValue);
				// count falls back to the number of rows read when no second result set supplies a
				// total.
				count = rows.Count;

				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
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
		/// 	Gets all rows from the datasource.
		/// 	包括首行，返回行索引从0开始
		/// </summary>
		/// <returns><see cref="TList&lt;ServiceEvaluation&gt;"/> class.</returns>
		public override Zennelix.Entities.TList<Zennelix.Entities.ServiceEvaluation> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// Create instance of the database object to use for the operation
			Database database = new SqlDatabase(_connectionString);

			// Create command wrapper
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceEvaluation_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<Zennelix.Entities.ServiceEvaluation> rows = new TList<Zennelix.Entities.ServiceEvaluation>();
			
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
				// count is set only after Fill succeeds; if the reader has no second result set
				// the caller receives -1.
				count = -1;
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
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
		/// 	Gets a page of rows from the datasource.
		/// </summary>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a <see cref="TList&lt;ServiceEvaluation&gt;"/> class.</returns>
		public override Zennelix.Entities.TList<Zennelix.Entities.ServiceEvaluation> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// Create instance of the database object to use for the operation
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceEvaluation_GetPaged", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is sent as a page index, not a row offset, unlike the start arguments of Find
			// and GetAll.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			TList<Zennelix.Entities.ServiceEvaluation> rows = new TList<Zennelix.Entities.ServiceEvaluation>();
			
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
				
				// The procedure already returns just the requested page, so all of its rows are
				// kept.
				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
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
		/// 	Gets rows from the datasource based on the primary key(s) as Parameters.
		/// 	unique identifier. primary key.
		/// </summary>
		/// <param name="pkid">填空参数</param>
		/// <param name="start">包括首行，返回行索引从0开始</param>
		/// <param name="pageLength">返回行的数量</param>
		/// <returns>Returns an instance of the <see cref="Zennelix.Entities.ServiceEvaluation"/> class.</returns>
		public override Zennelix.Entities.ServiceEvaluation GetByPKID(TransactionManager transactionManager, System.Guid pkid, int start, int pageLength, out int count)
		{
			// Create instance of the database object to use for the operation
			Database database = new SqlDatabase(_connectionString);
			// Create command wrapper
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceEvaluation_GetByPKID", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PKID", DbType.Guid, pkid);
			IDataReader reader = null;
			TList<Zennelix.Entities.ServiceEvaluation> rows = new TList<Zennelix.Entities.ServiceEvaluation>();
			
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
				// start and pageLength also apply to this key lookup, so a start above 0 can skip
				// the single matching row and make the method return null.
				Fill(reader, rows, start, pageLength);
				
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPKID", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			// More than one row for one primary key points to a broken key and is reported instead
			// of silently picking one.
			if (rows.Count == 1)
				return rows[0];
			else if (rows.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}
		
		#endregion
		
		#region BulkInsert Method
		public override void BulkInsert(TransactionManager transactionManager, Zennelix.Entities.TList<Zennelix.Entities.ServiceEvaluation> entities)
		{
            SD.SqlClient.SqlBulkCopy bulkCopy = null;
            // A bulk copy joins the caller's transaction only when that transaction is open;
            // otherwise it opens its own connection and commits apart from the caller.
            if (transactionManager != null && transactionManager.IsOpen)
            {
			    SD.SqlClient.SqlConnection connection = transactionManager.TransactionObject.Connection as SD.SqlClient.SqlConnection;
			    SD.SqlClient.SqlTransaction transaction = transactionManager.TransactionObject as SD.SqlClient.SqlTransaction;
			    // CheckConstraints makes the server enforce table constraints during the copy,
			    // which bulk copy skips by default.
			    bulkCopy = new SD.SqlClient.SqlBulkCopy(connection, SD.SqlClient.SqlBulkCopyOptions.CheckConstraints, transaction);
            }
            else
            {
                bulkCopy = new SD.SqlClient.SqlBulkCopy(_connectionString, SD.SqlClient.SqlBulkCopyOptions.CheckConstraints);
            }

            // The timeout is in seconds, so 360 gives six minutes before the copy is abandoned.
            bulkCopy.BulkCopyTimeout = 360;
            bulkCopy.DestinationTableName = "ServiceEvaluation";

            // The DataTable columns and their nullability mirror the table so rows are checked
            // before they are sent: UserID and Reason may be null, the other columns may not.
            DataTable dt = new DataTable();
            
            DataColumn PKIDColumn = dt.Columns.Add("PKID", typeof(System.Guid));
            PKIDColumn.AllowDBNull = false;
            
            DataColumn ServiceIDColumn = dt.Columns.Add("ServiceID", typeof(System.Int32));
            ServiceIDColumn.AllowDBNull = false;
            
            DataColumn UserIDColumn = dt.Columns.Add("UserID", typeof(System.Int32));
            UserIDColumn.AllowDBNull = true;
            
            DataColumn ScoreColumn = dt.Columns.Add("Score", typeof(System.Byte));
            ScoreColumn.AllowDBNull = false;
            
            DataColumn ReasonColumn = dt.Columns.Add("Reason", typeof(System.String));
            ReasonColumn.AllowDBNull = true;
            
            DataColumn CreateTimeColumn = dt.Columns.Add("CreateTime", typeof(System.DateTime));
            CreateTimeColumn.AllowDBNull = false;
            
            bulkCopy.ColumnMappings.Add("PKID", "PKID");
            bulkCopy.ColumnMappings.Add("ServiceID", "ServiceID");
            bulkCopy.ColumnMappings.Add("UserID", "UserID");
            bulkCopy.ColumnMappings.Add("Score", "Score");
            bulkCopy.ColumnMappings.Add("Reason", "Reason");
            bulkCopy.ColumnMappings.Add("CreateTime", "CreateTime");

            foreach (Zennelix.Entities.ServiceEvaluation entity in entities)
            {
                // Only entities in the Added state are copied; modified or deleted entities in the
                // list are ignored here.
                if(entity.EntityState != EntityState.Added) continue;

                DataRow row = dt.NewRow();
                row["PKID"] = entity.PKID;
                row["ServiceID"] = entity.ServiceID;
                row["UserID"] = entity.UserID.HasValue ? entity.UserID : (object)DBNull.Value;
                row["Score"] = entity.Score;
                row["Reason"] = entity.Reason;
                row["CreateTime"] = entity.CreateTime;
                dt.Rows.Add(row);
            }


            // An empty table still goes through WriteToServer and writes no rows.
            try
            {
                bulkCopy.WriteToServer(dt);
            }
            finally
            {
                bulkCopy.Close();
            }

            // Entities are marked unchanged only after the whole copy has returned; if
            // WriteToServer throws, every entity keeps its Added state.
            foreach (Zennelix.Entities.ServiceEvaluation entity in entities)
            {
                if(entity.EntityState != EntityState.Added) continue;
                
                entity.AcceptChanges();
            }
		}
		#endregion	
	
		#region Insert Methods
		
		/// <summary>
		/// 	Inserts a <see cref="Zennelix.Entities.ServiceEvaluation"/> object into the datasource - Overloaded Method. Takes TransactionManager as first parameter.
		/// </summary>
		/// <param name="transactionManager"> Enterprise Library TransactionManager object to be used for Transactions.</param>
		/// <param name="entity"><see cref="Zennelix.Entities.ServiceEvaluation"/> object to insert. May not be null.</param>
		/// <returns>Returns true if operation is successful else false.</returns>
		public override bool Insert(TransactionManager transactionManager, Zennelix.Entities.ServiceEvaluation entity)
		{
			// Create instance of the database object to use for the operation
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceEvaluation_Insert", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PKID", DbType.Guid, (object)entity.PKID);
			database.AddInParameter(commandWrapper, "@ServiceID", DbType.Int32, (object)entity.ServiceID);
			database.AddInParameter(commandWrapper, "@UserID", DbType.Int32, entity.UserID.HasValue ? (object)entity.UserID : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Score", DbType.Byte, (object)entity.Score);
			database.AddInParameter(commandWrapper, "@Reason", DbType.String, (object)entity.Reason);
			database.AddInParameter(commandWrapper, "@CreateTime", DbType.DateTime, (object)entity.CreateTime);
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
			
			// OriginalPKID is set to the inserted key so that a later Update can find the row by
			// its stored key.
			entity.OriginalPKID = entity.PKID;
			// AcceptChanges runs even when no row was inserted, so the entity reads as saved
			// whatever the result.
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return (results != 0 ? true : false);		// 为0表示没有插入成功行
		}

		#endregion
		
		#region Update Methods
		
		/// <summary>
		///	Updates a <see cref="Zennelix.Entities.ServiceEvaluation"/> object in the datasource - Overloaded Method. Takes TransactionManager as first parameter.
		/// </summary>
		/// <param name="transactionManager"> Enterprise Library TransactionManager object to be used for Transactions.</param>
		/// <param name="entity"><see cref="Zennelix.Entities.ServiceEvaluation"/> object to update. May not be null.</param>
		/// <returns>Returns true if successful else false.
		/// <remarks>
		/// 	Update Persistent method for this Datasource. Does the saving inside a Provider managed <see cref="SqlTransaction"/>
		///		Updates all columns.
		/// </remarks>
		/// </returns>
		public override bool Update(TransactionManager transactionManager, Zennelix.Entities.ServiceEvaluation entity)
		{
			// Create instance of the database object to use for the operation
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ServiceEvaluation_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PKID", DbType.Guid, (object)entity.PKID);
			// OriginalPKID lets the procedure locate the row by its old key, so the primary key
			// itself can change in the same update.
			database.AddInParameter(commandWrapper, "@OriginalPKID", DbType.Guid, (object)entity.OriginalPKID);
			database.AddInParameter(commandWrapper, "@ServiceID", DbType.Int32, (object)entity.ServiceID);
			database.AddInParameter(commandWrapper, "@UserID", DbType.Int32, entity.UserID.HasValue ? (object)entity.UserID : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Score", DbType.Byte, (object)entity.Score);
			database.AddInParameter(commandWrapper, "@Reason", DbType.String, (object)entity.Reason);
			database.AddInParameter(commandWrapper, "@CreateTime", DbType.DateTime, (object)entity.CreateTime);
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

			// Stop EntityTracker from tracking this entity
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The entity is dropped from the tracker so the next read loads fresh data instead
				// of the instance held before the update.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			// After the update the new key becomes the original key for any following update of
			// the same entity.
			entity.OriginalPKID = entity.PKID;
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return (results != 0 ? true : false);		// 为0表示没有更新成功行
		}

		#endregion
} // end class

} // end namespace
