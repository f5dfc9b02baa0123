#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Zennelix.Data;
using Zennelix.Data.Bases;
using Zennelix.Entities;


using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
#endregion

namespace Zennelix.Data.SqlClient
{
	/// <summary>
	/// This class is the SqlClient implementation of the abstract class NewsProviderBase. It exposes specialized Finder methods, utilizes Operational Stored Procedures for common CRUD operations for a Sql DataStore.
	///	</summary>
	public class SqlNewsProviderBase : NewsProviderBase
	{		
		#region Private Fields Declarations
		private string _connectionString;
		/// <summary>
		/// This value is false unless the constructor or the property sets it. It is passed to
		/// every command built by this class.
		/// </summary>
		private bool _useStoredProcedure = false;
		private string _providerInvariantName;
		#endregion
		
		///<summary>
		/// Creates a new <see cref="SqlNewsProviderBase"/> instance.
		///</summary>
		public SqlNewsProviderBase()
		{
		}//End Constructor
		
		///<summary>
		/// Creates a new <see cref="SqlNewsProviderBase"/> instance.
		///</summary>
		/// <param name="useStoredProcedure">If true, will call Stored Procedures in Insert(), Update(),Delete(), Select(), and Find operations.</param>
		/// <param name="connectionString">The connection string</param>
		public SqlNewsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The connection string is used to create a new SqlDatabase on every call, so a change
			// made through the property takes effect on the next operation.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}//End Constructor
		
			#region Properties
				///<summary>
		/// Gets or sets the ConnectionString for this data provider
		/// </summary>
		/// <returns>Returns <a href="http://msdn2.microsoft.com/en-US/library/system.string.aspx">String</a>.</returns>
		public string ConnectionString
		{
			get
			{
				// this must return the original source connectionstring
				return _connectionString ;
			}
			set
			{
				this._connectionString = value;
			}
		}
		///<summary>
		/// Gets or sets the UseStoredProcedure boolean value.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
            set { _useStoredProcedure = value; }
		}
				///<summary>
		/// Gets or sets the ProviderInvariantName for this entity data provider
		/// </summary>
		/// <returns>Returns <a href="http://msdn2.microsoft.com/en-US/library/system.string.aspx">String</a>.</returns>
		public string ProviderInvariantName
		{
			get
			{
				return _providerInvariantName;
			}
			set
			{
				this._providerInvariantName = value;
			}
		}
		#endregion

		#region Delete Methods

		/// <summary>
		///		Deletes a row from the News table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="newsID">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>
		///		0 or many rows will be deleted based on the passed in parameter.
		/// </remarks>
		/// <remarks>
		///    Deletes based on primary key(s).
		/// </remarks>
		public override bool Delete(TransactionManager transactionManager, System.Guid newsID)
		{
			int results = 0;

			SqlDatabase database = new SqlDatabase(_connectionString);

			// GetCommandWrapper decides from _useStoredProcedure whether the named procedure or an
			// equivalent command is used. The same pattern runs through every method here.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.News_Delete", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@NewsID", DbType.Guid, newsID);
			
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));

			#region
			// With a transaction manager, the command runs on that manager's connection and
			// transaction. Without one, the database object uses a connection of its own.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			#endregion
			
			// Tracking stops whether or not a row was deleted, so a stale cached entity is not
			// handed out again for this key.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				Type entity = typeof (News);
				
				string entityKey = EntityLocator.ConstructKeyFromPkItems( entity , newsID);
				EntityManager.StopTracking(entityKey);
			}

			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

			// When no row matched, the result is false and the Requested event has still been
			// raised.
			if (results == 0)
				return false;
				
			commandWrapper = null;
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Find Methods

		/// <summary>
		/// 	Returns rows meeting the whereclause condition from the Zennelix.News table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">
		///		<para>Specifies a condition to filter the results against. (Example: "WHERE Category = 'Premier'")</para>
		///		<para>Don't include the "WHERE" keyword.</para>
		/// </param>
		/// <param name="start">The start index of the result set.</param>
		/// <param name="pageLength"> The number of rows to return.</param>
		/// <param name="count"> Number of rows in the DataStore for the given criteria.</param>
		/// <returns>Returns an <see cref="TList<News>"/> instance.</returns>
		public override TList<News> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Count is -1 until a second result set supplies the total.
			count = -1;
			// A semicolon in the clause makes the method return an empty list at once, with count
			// left at -1 and no command run.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<News>();
			}

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.News_Find", _useStoredProcedure);
			
			bool searchUsingOR = false;
			
			// The check needs " OR " after position 0, so a clause that opens with " OR " still
			// searches with AND.
			if (whereClause.IndexOf(" OR ") > 0 )	
			{
				searchUsingOR = true;
			}
	
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@NewsID", DbType.Guid, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TypeID", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Tags", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Title", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Contents", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Hits", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@CommendTimes", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IsDeleted", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@CreateDateTime", DbType.DateTime, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@LastUpdatedDateTime", DbType.DateTime, System.DBNull.Value);
			
		 	// The split happens before lowercasing, so only upper-case " AND " and " OR " act as
		 	// separators; a lower-case "and" stays inside one part and then fails the column match
		 	// below.
		 	whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
		 	// Each part is lowercased whole, so the value handed to the procedure is lowercased
		 	// too. For example, "TypeID = 3 AND Title = 'Abc'" becomes the parts "typeid = 3" and
		 	// "title = 'abc'".
		 	string[] prms = whereClause.ToLower().Split('|');
		 	char[] eq = new char[]{'='};
		 	char[] quotes = new char[]{'\''};
		 	
			// Every part has to start with a known column name followed by a space or '='.
			// Anything else throws ArgumentException, so one unknown column rejects the whole
			// call. If a column appears twice, the later part's value wins.
			foreach (string s in prms)
			{
				if (s.Trim().StartsWith("newsid ") || s.Trim().StartsWith("newsid="))
				{
					// The column name, a leading '=' and any surrounding single quotes are
					// stripped, so "newsid = 'x'" leaves only x for the Guid constructor. A badly
					// formed value throws FormatException here, before any database call.
					database.SetParameterValue(commandWrapper, "@NewsID", new System.Guid(s.Replace("newsid", "").Trim().TrimStart(eq).Trim().Trim(quotes)));
				}
				else if (s.Trim().StartsWith("typeid ") || s.Trim().StartsWith("typeid="))
				{
					// The value is passed as a string, and the provider converts it to the
					// parameter's DbType. For example, "typeid=3" gives "3", which becomes the
					// Int32 value 3.
					database.SetParameterValue(commandWrapper, "@TypeID", s.Replace("typeid", "").Trim().TrimStart(eq).Trim().Trim(quotes));
				}
				else if (s.Trim().StartsWith("tags ") || s.Trim().StartsWith("tags="))
				{
					database.SetParameterValue(commandWrapper, "@Tags", s.Replace("tags", "").Trim().TrimStart(eq).Trim().Trim(quotes));
				}
				else if (s.Trim().StartsWith("title ") || s.Trim().StartsWith("title="))
				{
					database.SetParameterValue(commandWrapper, "@Title", s.Replace("title", "").Trim().TrimStart(eq).Trim().Trim(quotes));
				}
				else if (s.Trim().StartsWith("contents ") || s.Trim().StartsWith("contents="))
				{
					database.SetParameterValue(commandWrapper, "@Contents", s.Replace("contents", "").Trim().TrimStart(eq).Trim().Trim(quotes));
				}
				else if (s.Trim().StartsWith("hits ") || s.Trim().StartsWith("hits="))
				{
					database.SetParameterValue(commandWrapper, "@Hits", s.Replace("hits", "").Trim().TrimStart(eq).Trim().Trim(quotes));
				}
				else if (s.Trim().StartsWith("commendtimes ") || s.Trim().StartsWith("commendtimes="))
				{
					database.SetParameterValue(commandWrapper, "@CommendTimes", s.Replace("commendtimes", "").Trim().TrimStart(eq).Trim().Trim(quotes));
				}
				else if (s.Trim().StartsWith("isdeleted ") || s.Trim().StartsWith("isdeleted="))
				{
					database.SetParameterValue(commandWrapper, "@IsDeleted", s.Replace("isdeleted", "").Trim().TrimStart(eq).Trim().Trim(quotes));
				}
				else if (s.Trim().StartsWith("createdatetime ") || s.Trim().StartsWith("createdatetime="))
				{
					database.SetParameterValue(commandWrapper, "@CreateDateTime", s.Replace("createdatetime", "").Trim().TrimStart(eq).Trim().Trim(quotes));
				}
				else if (s.Trim().StartsWith("lastupdateddatetime ") || s.Trim().StartsWith("lastupdateddatetime="))
				{
					database.SetParameterValue(commandWrapper, "@LastUpdatedDateTime", s.Replace("lastupdateddatetime", "").Trim().TrimStart(eq).Trim().Trim(quotes));
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
				}
			}
			
		 	IDataReader reader = null;
		 	
		 	
		 	TList<News> tmpList = new TList<News>();
		 	try
		 	{
				// OnDataRequesting is raised before execution and OnDataRequested only after a
				// successful read. If the read throws, only the first event has fired, and the
				// finally block still closes the reader.
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmpList));
		 	
		 		#region
		 		if (transactionManager != null)
		 		{
		 			reader = Utility.ExecuteReader(transactionManager, commandWrapper);
		 		}
		 		else
		 		{
		 			reader = Utility.ExecuteReader(database, commandWrapper);
				}
				#endregion
            

				// Paging is applied while the rows are read. Fill is given start and pageLength
				// and receives the full result set.
				NewsProviderBaseCore.Fill(reader, tmpList, start, pageLength);
            // The second result set, when present, holds the total row count. Without it, count
            // stays -1.
            if ( reader.NextResult() && reader.Read() )
                count = reader.GetInt32(0);
            
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmpList));
			}
			finally
			{
				if (reader != null)
				{
					 reader.Close();
				}
				commandWrapper = null;
			}
				
			return tmpList;
		}//End
		
		
		/// <summary>
		///	This method wrap the '_News_Find' stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> object having the filter parameters.</param>
		/// <returns>Returns an <see cref="TList<News>"/> instance.</returns>
		public override TList<News> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			// Filter, sort and paging all go into the command built here, so the reader returns
			// only the requested page. That is why Fill below takes every row from position 0.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.News_Find_Dynamic", typeof(NewsColumn), parameters, orderBy, start, pageLength);
			if (parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter param = parameters[i];
					// Each filter parameter is added under its own name and DbType, in collection
					// order. A null collection adds none.
					database.AddInParameter(commandWrapper, param.Name, param.DbType, param.GetValue());
				}
			}			
			TList<News> tmpList = new TList<News>();
			IDataReader reader = null;
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmpList));
            
				#region
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
			 	}
			 	#endregion
			 	
			 	
				NewsProviderBaseCore.Fill(reader, tmpList, 0, int.MaxValue);
            
				// The page size serves as the count unless the procedure returns a second result
				// set carrying the total.
				count = tmpList.Count;
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
                	
                	
					
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmpList));
			}
			finally
			{
				if (reader != null)
				{
					 reader.Close();
				}
				commandWrapper = null;
			}
				
			return tmpList;
		}

		#endregion

		#region Get Methods
		/// <summary>
		///	This method wrap the '_News_Get_List' stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">The result start index.. specify this parameter to  retrieve results from a start index.</param>
		/// <param name="pageLength">The page length... specify this parameter to  retrieve results from a specified start index to a page length. The  records fetch will stop either at the end of result set or at the page length specified.</param>
		/// <param name="count">Number of rows in the DataStore for the given criteria.</param>
		/// <returns>Returns an <see cref="TList<News>"/> instance.</returns>
		public override TList<News> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.News_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			TList<News> tmpList = new TList<News>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", tmpList));
				
				#region
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				#endregion
				
				NewsProviderBaseCore.Fill(reader, tmpList, start, pageLength);
				
				count = -1;
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", tmpList));
			}
			finally
			{
				if (reader != null)
				{
					 reader.Close();
				}
				commandWrapper = null;
			}
				
			return tmpList;
		}
		
		/// <summary>
		///	This method wrap the '_News_GetPaged' stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The whereClause.</param>
		/// <param name="orderBy">The field(s) to sort on, leave empty if no sorting is  required.</param>
		/// <param name="start">The result start index.. specify this parameter to  retrieve results from a start index.</param>
		/// <param name="pageLength">The page length... specify this parameter to  retrieve results from a specified start index to a page length. The  records fetch will stop either at the end of result set or at the page length specified.</param>
		/// <param name="count">Number of rows in the DataStore for the given criteria.</param>
		/// <returns>Returns an <see cref="TList<News>"/> instance.</returns>
		public override TList<News> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.News_GetPaged", _useStoredProcedure);
			
			// The where clause and order text go to the procedure as plain string parameters, so
			// what they may contain depends on the procedure. PageIndex takes start unchanged.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			TList<News> tmpList = new TList<News>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", tmpList));
				
				#region
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				#endregion
				
				// The procedure has already cut out the page, so Fill reads everything it returns.
				NewsProviderBaseCore.Fill(reader, tmpList, 0, int.MaxValue);
				
				count = tmpList.Count;
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", tmpList));
			}
			catch (Exception)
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
				
			return tmpList;
		}
		
		
		/// <summary>
		///	This method wrap the '_News_GetByNewsID' stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="newsID"> A <see cref="System.Guid"/> instance.</param>
		/// <param name="start">The result start index.. specify this parameter to  retrieve results from a start index.</param>
		/// <param name="pageLength">The page length... specify this parameter to  retrieve results from a specified start index to a page length. The  records fetch will stop either at the end of result set or at the page length specified.</param>
		/// <param name="count">Number of rows in the DataStore for the given criteria.</param>
		/// <returns>Returns a <see cref="News"/> instance.</returns>
		public override News GetByNewsID(TransactionManager transactionManager, System.Guid newsID, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.News_GetByNewsID", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@NewsID", DbType.Guid, newsID);
			
			IDataReader reader = null;
			TList<News> tmpList = new TList<News>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByNewsID", tmpList));
				
				#region
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				#endregion
				
				// Fill's start and pageLength still apply here, so a start above 0 skips the
				// single matching row and the method returns null.
				NewsProviderBaseCore.Fill(reader, tmpList, start, pageLength);
				
				count = -1;
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByNewsID", tmpList));
			}
			finally
			{
				if (reader != null)
				{
					 reader.Close();
				}
				commandWrapper = null;
			}
				
			// Zero rows give null. More than one row for the key throws DataException instead of
			// picking one.
			if (tmpList.Count == 1)
			{
				return tmpList[0];
			}
			else if (tmpList.Count == 0)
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
		///	This method performs a table bulk insert with the given entity using SqlBulkCopy.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A <see cref="TList<News>"/> instance.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<News> entities)
		{
			SqlBulkCopy bulkCopy = null; 
			// A transaction manager that is present but not open is treated like a missing one,
			// and the copy runs on a separate connection outside any transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction trans = transactionManager.TransactionObject as SqlTransaction;

				// CheckConstraints makes the server enforce the table's constraints during the
				// copy. A violating row fails the write.
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, trans);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			// Set the timeout.
			bulkCopy.BulkCopyTimeout = 360;

			// Set the Destination table name.
			bulkCopy.DestinationTableName = "News";
			
			// The table columns mirror the News table. Their AllowDBNull flags reject nulls in the
			// non-nullable fields when a row is added, before anything reaches the server.
			DataTable table = new DataTable();
            DataColumn	dataColumn;

            // Set up the columns
			dataColumn = table.Columns.Add("NewsID", typeof(System.Guid));
			dataColumn.AllowDBNull = false;
			dataColumn = table.Columns.Add("TypeID", typeof(System.Int32));
			dataColumn.AllowDBNull = false;
			dataColumn = table.Columns.Add("Tags", typeof(System.String));
			dataColumn.AllowDBNull = true;
			dataColumn = table.Columns.Add("Title", typeof(System.String));
			dataColumn.AllowDBNull = true;
			dataColumn = table.Columns.Add("Contents", typeof(System.String));
			dataColumn.AllowDBNull = true;
			dataColumn = table.Columns.Add("Hits", typeof(System.Int32));
			dataColumn.AllowDBNull = true;
			dataColumn = table.Columns.Add("CommendTimes", typeof(System.Int32));
			dataColumn.AllowDBNull = false;
			dataColumn = table.Columns.Add("IsDeleted", typeof(System.Boolean));
			dataColumn.AllowDBNull = true;
			dataColumn = table.Columns.Add("CreateDateTime", typeof(System.DateTime));
			dataColumn.AllowDBNull = false;
			dataColumn = table.Columns.Add("LastUpdatedDateTime", typeof(System.DateTime));
			dataColumn.AllowDBNull = false;
			
			// Create Column Map
			bulkCopy.ColumnMappings.Add("NewsID", "NewsID");
			bulkCopy.ColumnMappings.Add("TypeID", "TypeID");
			bulkCopy.ColumnMappings.Add("Tags", "Tags");
			bulkCopy.ColumnMappings.Add("Title", "Title");
			bulkCopy.ColumnMappings.Add("Contents", "Contents");
			bulkCopy.ColumnMappings.Add("Hits", "Hits");
			bulkCopy.ColumnMappings.Add("CommendTimes", "CommendTimes");
			bulkCopy.ColumnMappings.Add("IsDeleted", "IsDeleted");
			bulkCopy.ColumnMappings.Add("CreateDateTime", "CreateDateTime");
			bulkCopy.ColumnMappings.Add("LastUpdatedDateTime", "LastUpdatedDateTime");
			
			// fill table data
			foreach(News entity in entities)
			{
				// Only entities in the Added state are copied. Entities in any other state are
				// skipped silently, and an empty list still sends an empty table.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row	= table.NewRow();
					row["NewsID"] = entity.NewsID;
					row["TypeID"] = entity.TypeID;
					row["Tags"] = entity.Tags;
					row["Title"] = entity.Title;
					row["Contents"] = entity.Contents;
					// A null nullable int boxes to null, so the ?? maps a missing Hits value to
					// DBNull. IsDeleted below works the same way.
					row["Hits"] = (object)entity.Hits ?? DBNull.Value;
					row["CommendTimes"] = entity.CommendTimes;
					row["IsDeleted"] = (object)entity.IsDeleted ?? DBNull.Value;
					row["CreateDateTime"] = entity.CreateDateTime;
					row["LastUpdatedDateTime"] = entity.LastUpdatedDateTime;
					table.Rows.Add(row);
				}
			}
			
			// write the data in the "dataTable"
			try
			{
				bulkCopy.WriteToServer(table);
			}
			finally
			{
				bulkCopy.Close();
			}
			// reset
			foreach(News entity in entities)
			{
				// AcceptChanges runs only after a successful write, moving copied entities out of
				// Added so a repeated BulkInsert skips them.
				if ( entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}			
		#endregion
		
		#region Insert Methods

		///<summary>
		///	Inserts a new row in the Zennelix.News table.
		///</summary>
		///<remarks>
		///	Inserts a new <see cref="News"/> instance.
		///</remarks>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">A <see cref="News"/> instance.</param>		
		///<returns>Returns a <see cref="System.Boolean"/> instance.</returns>
		///<exception cref="System.Data.SqlClient.SqlException"/>
		public override bool Insert(TransactionManager transactionManager, News entity)
		{	
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.News_Insert", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@NewsID", DbType.Guid, entity.NewsID);
			database.AddInParameter(commandWrapper, "@TypeID", DbType.Int32, entity.TypeID);
			database.AddInParameter(commandWrapper, "@Tags", DbType.AnsiString, entity.Tags);
			database.AddInParameter(commandWrapper, "@Title", DbType.AnsiString, entity.Title);
			database.AddInParameter(commandWrapper, "@Contents", DbType.String, entity.Contents);
			// Hits and IsDeleted are nullable. A missing value is sent as DBNull rather than as a
			// boxed null.
			database.AddInParameter(commandWrapper, "@Hits", DbType.Int32, (entity.Hits.HasValue ? (object) entity.Hits  : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@CommendTimes", DbType.Int32, entity.CommendTimes);
			database.AddInParameter(commandWrapper, "@IsDeleted", DbType.Boolean, (entity.IsDeleted.HasValue ? (object) entity.IsDeleted  : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@CreateDateTime", DbType.DateTime, entity.CreateDateTime);
			database.AddInParameter(commandWrapper, "@LastUpdatedDateTime", DbType.DateTime, entity.LastUpdatedDateTime);
			
			int results = 0;
			
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			#region
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			#endregion
			
			// Recording the key as the original key lets a later Update find the row even after
			// NewsID is changed.
			entity.OriginalNewsID = entity.NewsID;
			// AcceptChanges runs whatever the affected-row count, so the entity is marked
			// unchanged even when results is 0. The return value is the only sign of that.
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			// Any positive count of affected rows gives true, and 0 gives false.
			return Convert.ToBoolean(results);
		}	
		#endregion
		
		#region Update Methods

		///<summary>
		///	Updates a row in the Zennelix.News table.
		///</summary>
		///<remarks>
		///	Updates a <see cref="News"/> instance.
		///</remarks>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">A <see cref="News"/> instance.</param>		
		///<returns>Returns a <see cref="System.Boolean"/> instance.</returns>
		///<exception cref="System.Data.SqlClient.SqlException"/>
		public override bool Update(TransactionManager transactionManager, News entity)
		{
			// Create data Objects
			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.News_Update", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@NewsID", DbType.Guid, entity.NewsID);
			// The row is located by OriginalNewsID, so NewsID may carry a new key. After success,
			// both keys are made equal again.
			database.AddInParameter(commandWrapper, "@OriginalNewsID", DbType.Guid, entity.OriginalNewsID);
			database.AddInParameter(commandWrapper, "@TypeID", DbType.Int32, entity.TypeID);
			database.AddInParameter(commandWrapper, "@Tags", DbType.AnsiString, entity.Tags);
			database.AddInParameter(commandWrapper, "@Title", DbType.AnsiString, entity.Title);
			database.AddInParameter(commandWrapper, "@Contents", DbType.String, entity.Contents);
			database.AddInParameter(commandWrapper, "@Hits", DbType.Int32, (entity.Hits.HasValue ? (object) entity.Hits : System.DBNull.Value) );
			database.AddInParameter(commandWrapper, "@CommendTimes", DbType.Int32, entity.CommendTimes);
			database.AddInParameter(commandWrapper, "@IsDeleted", DbType.Boolean, (entity.IsDeleted.HasValue ? (object) entity.IsDeleted : System.DBNull.Value) );
			database.AddInParameter(commandWrapper, "@CreateDateTime", DbType.DateTime, entity.CreateDateTime);
			database.AddInParameter(commandWrapper, "@LastUpdatedDateTime", DbType.DateTime, entity.LastUpdatedDateTime);
			
			
			int results = 0;
			
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			
			#region
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			#endregion
			
			// Tracking stops under the key held before AcceptChanges, so the cached copy is
			// dropped before the entity's state is reset.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			entity.OriginalNewsID = entity.NewsID;
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}	
		#endregion
		
	} // End Class
} // End Namespace
