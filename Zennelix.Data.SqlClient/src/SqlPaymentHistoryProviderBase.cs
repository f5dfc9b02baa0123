#region using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Zennelix;
using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Data.SqlClient;
using Zennelix.Data.Bases;

#endregion

namespace Zennelix.Data.SqlClient
{
	///<summary>
	///	SQL Server implementation of <see cref="PaymentHistoryProviderBase"/> that reads and writes
	/// PaymentHistory rows through stored procedures or commands.
	///</summary>
	public class SqlPaymentHistoryProviderBase : PaymentHistoryProviderBase
	{
		
		#region Private Fields
		
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		
		#endregion
		
		#region Constructorsr
		
		/// <summary>
		///		Initializes a new instance of the SqlPaymentHistoryProviderBase class.
		/// </summary>
		public SqlPaymentHistoryProviderBase() {}
		
		/// <summary>
		///		Initializes a new instance of the SqlPaymentHistoryProviderBase class.
		/// </summary>
		/// <param name="connectionString">The database connectionString.</param>
		/// <param name="useStoredProcedure">Specifies whether stored procedures should be called.</param>
		/// <param name="providerInvariantName">The name of the Database invariant provider.</param>
		public SqlPaymentHistoryProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Properties
		
		/// <summary>
		/// 	An string containing the connectionString to the datasource.
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>
		/// 	An bool specifying whether to use stored procedures when querying the datasource.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		/// <summary>
		/// 	An string containing the invariant name of the ADO.NET data provider used to query the datasource.
		/// 	Can be SqlClient, Odbc, OleDb or it can be the invariant name of an external ADO.NET data provider.
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		#endregion
		
		#region Data Access Methods

		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="paymentID">Key field of the PaymentHistory table.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Guid paymentID)
		{			
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PaymentHistory_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PaymentID", DbType.Guid, paymentID);
			
			// The requesting event fires before execution with the same command object the
			// requested event receives afterwards.
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager,commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database,commandWrapper);
			}
			
			// Tracking stops for the key even when no row was deleted.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				Type entityType = typeof(PaymentHistory);
				string key = EntityLocator.ConstructKeyFromPkItems(entityType, paymentID);
				EntityManager.StopTracking(key);
			}
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			// Zero affected rows returns false; any other count returns true.
			if (results == 0) return false;
			
			commandWrapper = null;
			return Convert.ToBoolean(results);
		}

        /// <summary>
        ///		Returns a typed collection of 'PaymentHistory' objects.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="whereClause">A string containing the conditions to be combined to form the sql statement's WHERE clause.</param>
        /// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of PaymentHistory objects.</returns>
		public override TList<PaymentHistory> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A whereClause containing a semicolon yields an empty list and leaves count at -1; a
			// null whereClause throws here.
			if (whereClause.IndexOf(";") > -1)
				return new TList<PaymentHistory>();
				
			
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PaymentHistory_Find", _useStoredProcedure);
			
			bool useOr = false;
			// Only " OR " after the first character switches the procedure to OR matching; the
			// string is case sensitive, so " or " keeps AND matching.
			if (whereClause.IndexOf(" OR ") > 0)
				useOr = true;
			
			// Every filter parameter starts as DBNull so that columns not named in whereClause
			// stay unset for the procedure.
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, useOr);
			database.AddInParameter(commandWrapper, "@PaymentID", DbType.Guid, DBNull.Value);
			database.AddInParameter(commandWrapper, "@PaymentType", DbType.Byte, DBNull.Value);
			database.AddInParameter(commandWrapper, "@OrderID", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@PaymentTime", DbType.DateTime, DBNull.Value);
			database.AddInParameter(commandWrapper, "@PaymentCurrency", DbType.Byte, DBNull.Value);
			database.AddInParameter(commandWrapper, "@UserID", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Amount", DbType.Currency, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Balance", DbType.Currency, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Remark", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@IsPrepay", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@State", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CreateTime", DbType.DateTime, DBNull.Value);

			// The clause is split on " AND " and " OR " before lowercasing, so lowercase
			// connectors are not split and the whole text becomes one item. Example: "UserID = 5
			// AND State = 1" gives items "userid = 5" and "state = 1".
			whereClause = whereClause.Replace(" AND ","|").Replace(" OR ","|");
			// Lowercasing here also lowercases the values, so string filters such as OrderID and
			// Remark are always sent in lowercase.
			string[] items = whereClause.ToLower().Split("|".ToCharArray());
			
			char[] equalSplit = {'='};
			char[] qSplit = {'\''};
			
			foreach(string itm in items)
			{
				// A name must be followed by a space or '=', so "paymentid" does not match
				// "paymenttype" and the order of these tests does not matter for these names.
				if(itm.Trim().StartsWith("paymentid ") || (itm.Trim().StartsWith("paymentid=")))
				{
					database.SetParameterValue(commandWrapper
						, "@PaymentID"
						, new System.Guid(itm.Replace("paymentid","").Trim().TrimStart(equalSplit).Trim().Trim(qSplit)));
				}
				else
				if(itm.Trim().StartsWith("paymenttype ") || (itm.Trim().StartsWith("paymenttype=")))
				{
					database.SetParameterValue(commandWrapper
						, "@PaymentType"
						, itm.Replace("paymenttype","").Trim().TrimStart(equalSplit).Trim().Trim(qSplit));
				}
				else
				if(itm.Trim().StartsWith("orderid ") || (itm.Trim().StartsWith("orderid=")))
				{
					database.SetParameterValue(commandWrapper
						, "@OrderID"
						, itm.Replace("orderid","").Trim().TrimStart(equalSplit).Trim().Trim(qSplit));
				}
				else
				if(itm.Trim().StartsWith("paymenttime ") || (itm.Trim().StartsWith("paymenttime=")))
				{
					database.SetParameterValue(commandWrapper
						, "@PaymentTime"
						, itm.Replace("paymenttime","").Trim().TrimStart(equalSplit).Trim().Trim(qSplit));
				}
				else
				if(itm.Trim().StartsWith("paymentcurrency ") || (itm.Trim().StartsWith("paymentcurrency=")))
				{
					database.SetParameterValue(commandWrapper
						, "@PaymentCurrency"
						, itm.Replace("paymentcurrency","").Trim().TrimStart(equalSplit).Trim().Trim(qSplit));
				}
				else
				if(itm.Trim().StartsWith("userid ") || (itm.Trim().StartsWith("userid=")))
				{
					database.SetParameterValue(commandWrapper
						, "@UserID"
						, itm.Replace("userid","").Trim().TrimStart(equalSplit).Trim().Trim(qSplit));
				}
				else
				if(itm.Trim().StartsWith("amount ") || (itm.Trim().StartsWith("amount=")))
				{
					database.SetParameterValue(commandWrapper
						, "@Amount"
						, itm.Replace("amount","").Trim().TrimStart(equalSplit).Trim().Trim(qSplit));
				}
				else
				if(itm.Trim().StartsWith("balance ") || (itm.Trim().StartsWith("balance=")))
				{
					database.SetParameterValue(commandWrapper
						, "@Balance"
						, itm.Replace("balance","").Trim().TrimStart(equalSplit).Trim().Trim(qSplit));
				}
				else
				if(itm.Trim().StartsWith("remark ") || (itm.Trim().StartsWith("remark=")))
				{
					database.SetParameterValue(commandWrapper
						, "@Remark"
						, itm.Replace("remark","").Trim().TrimStart(equalSplit).Trim().Trim(qSplit));
				}
				else
				if(itm.Trim().StartsWith("isprepay ") || (itm.Trim().StartsWith("isprepay=")))
				{
					database.SetParameterValue(commandWrapper
						, "@IsPrepay"
						, itm.Replace("isprepay","").Trim().TrimStart(equalSplit).Trim().Trim(qSplit));
				}
				else
				if(itm.Trim().StartsWith("state ") || (itm.Trim().StartsWith("state=")))
				{
					database.SetParameterValue(commandWrapper
						, "@State"
						, itm.Replace("state","").Trim().TrimStart(equalSplit).Trim().Trim(qSplit));
				}
				else
				if(itm.Trim().StartsWith("createtime ") || (itm.Trim().StartsWith("createtime=")))
				{
					database.SetParameterValue(commandWrapper
						, "@CreateTime"
						, itm.Replace("createtime","").Trim().TrimStart(equalSplit).Trim().Trim(qSplit));
				}
				else
				{
					// Unsupported statement
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + itm);
				}
				
			}
			
			
			// The reader is declared outside the try so the finally block can close it even if
			// Fill or NextResult throws.
			IDataReader reader = null;
			TList<PaymentHistory> rows = new TList<PaymentHistory>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Fill applies start and pageLength on the client side of the first result set
				// here.
				PaymentHistoryProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// A second result set, when present, holds the total row count in its first
				// column; without it count stays -1.
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
					
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
 
			return rows;
		}

        #region Find With Dynamic SQL

		/// <summary>
		///		Returns a typed collection of 'PaymentHistory' objects.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A SqlFilterParameterCollection containing Parameters for strongly typed filtering.</param>
		/// <param name="orderBy">A string that defines the sort order of the result set.</param>
		/// <param name="start">A start index for the page.</param>
		/// <param name="pageLength">The number of items to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of PaymentHistory objects.</returns>
		public override TList<PaymentHistory> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			
			// This overload builds the command from the column type, filter parameters, order and
			// paging, so _useStoredProcedure is not consulted.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PaymentHistory_Find_Dynamic", typeof(PaymentHistoryColumn), parameters, orderBy, start , pageLength);
			
			// A null parameters collection adds no filter parameters.
			if( parameters != null)
			{
				for (int j = 0; j < parameters.Count; j++ )
				{
					SqlFilterParameter filterParam = (SqlFilterParameter)parameters[j];
					// Each filter parameter is added with the name and DbType it carries, so they
					// must match the names the generated command uses.
					database.AddInParameter(commandWrapper, filterParam.Name, filterParam.DbType, filterParam.GetValue());
				}
			}
			
			// Create Collection
            TList<PaymentHistory> rows = new TList<PaymentHistory>();
			
			
			IDataReader reader = null;
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
				    reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Paging is already applied by the command, so every returned row is kept here.
				PaymentHistoryProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// count defaults to the rows read, and is replaced by the second result set's
				// total when one is returned.
				count = rows.Count;
			
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}		

        #endregion
        
        ///<summary>
		///	Gets All rows from the DataSource.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">out parameter to get total records for query</param>
		///<returns>Returns a TList of rows.</returns>
		public override TList<PaymentHistory> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// Create a new Database
			Database database = new SqlDatabase(_connectionString);
			
            // Create a SQL command that calls the stored procedure.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PaymentHistory_Get_List", _useStoredProcedure);
				
			// Initialize reader
			IDataReader reader = null;
			
			// Create Collection
            TList<PaymentHistory> rows = new TList<PaymentHistory>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{					
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				PaymentHistoryProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// count is set only after Fill returns; if Fill throws, the out value is never
				// assigned because the exception propagates.
				count = -1;
			
				if (reader.NextResult())
				{
					if (reader.Read()) //did return a record
					{
						count = reader.GetInt32(0);
					}
				}
					
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
		
		///<summary>
		///	Gets All rows With Paging from the DataSource.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">whereClause.</param>
		/// <param name="orderBy">orderBy.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">out parameter to get total records for query</param>
		///<returns>Returns a TList of rows.</returns>
		public override TList<PaymentHistory> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// Create a new Database
			Database database = new SqlDatabase(_connectionString);
			
            // Create a SQL command that calls the stored procedure.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PaymentHistory_GetPaged", _useStoredProcedure);
					
			// whereClause and orderBy are handed to the procedure as text parameters without any
			// check in this method.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is sent as a page index, not a row offset, so paging here counts in pages of
			// pageLength rows.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
				
			IDataReader reader = null;
			
			
			TList<PaymentHistory> rows = new TList<PaymentHistory>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{					
						reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// The procedure returns only the requested page, so Fill keeps all of its rows.
				PaymentHistoryProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				
				count = rows.Count;
			
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
					
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch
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
        /// 	Returns an instance of the <see cref="PaymentHistory"/> class.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="paymentID">Key field of the PaymentHistory table.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">out parameter to get total records for query</param>
		/// <returns>An instance of the <see cref="PaymentHistory"/> class.</returns>
		public override PaymentHistory GetByPaymentID(TransactionManager transactionManager, System.Guid paymentID, int start, int pageLength, out int count)
		{
			// Create a new Database
			Database database = new SqlDatabase(_connectionString);
			
            // Create a SQL command that calls the stored procedure.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PaymentHistory_GetByPaymentID", _useStoredProcedure);
						
			database.AddInParameter(commandWrapper, "@PaymentID", DbType.Guid, paymentID);
				
			IDataReader reader = null;
	
			TList<PaymentHistory> rows = new TList<PaymentHistory>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPaymentID", rows));

				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// start and pageLength still apply to the key lookup; a start past the single row
				// yields no match and a null result.
				PaymentHistoryProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				count = -1;
			
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
					
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPaymentID", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			// A key lookup expects at most one row: none returns null, more than one throws
			// DataException.
			if (rows.Count == 1)
				return rows[0];			
			else if (rows.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}
		
		/// <summary>
		///		Bulk Inserts a typed collection of 'PaymentHistory' objects into the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities ">List of <see cref="PaymentHistory"/> instances to insert into the datasource.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<PaymentHistory> entities)
		{
			SqlBulkCopy copy = null;
			// A supplied but closed transaction manager falls back to a separate connection, so
			// the copy then runs outside that transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				// Both casts use "as", so a non-SqlClient transaction gives null connection and
				// transaction objects to SqlBulkCopy.
				SqlConnection innerConnection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction innerTransaction = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce table constraints during the copy
				// instead of skipping them.
				copy = new SqlBulkCopy(innerConnection, SqlBulkCopyOptions.CheckConstraints, innerTransaction);
			}
			else
			{
				copy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// The timeout is in seconds: 360 allows six minutes for the whole copy.
			copy.BulkCopyTimeout = 360;
			copy.DestinationTableName = "PaymentHistory";
			
			// The column names, types and nullability below must match the PaymentHistory table; a
			// non-nullable column given null makes the row assignment throw before any data is
			// sent.
			DataTable table = new DataTable();
			DataColumn dc;
			DataRow row;
			dc = table.Columns.Add("PaymentID", typeof (System.Guid));
			dc.AllowDBNull = false;
			dc = table.Columns.Add("PaymentType", typeof (System.Byte));
			dc.AllowDBNull = false;
			dc = table.Columns.Add("OrderID", typeof (System.String));
			dc.AllowDBNull = true;
			dc = table.Columns.Add("PaymentTime", typeof (System.DateTime));
			dc.AllowDBNull = false;
			dc = table.Columns.Add("PaymentCurrency", typeof (System.Byte));
			dc.AllowDBNull = false;
			dc = table.Columns.Add("UserID", typeof (System.Int32));
			dc.AllowDBNull = false;
			dc = table.Columns.Add("Amount", typeof (System.Decimal));
			dc.AllowDBNull = false;
			dc = table.Columns.Add("Balance", typeof (System.Decimal));
			dc.AllowDBNull = false;
			dc = table.Columns.Add("Remark", typeof (System.String));
			dc.AllowDBNull = true;
			dc = table.Columns.Add("IsPrepay", typeof (System.Boolean));
			dc.AllowDBNull = false;
			dc = table.Columns.Add("State", typeof (System.Boolean));
			dc.AllowDBNull = false;
			dc = table.Columns.Add("CreateTime", typeof (System.DateTime));
			dc.AllowDBNull = false;

			
			// Mappings are by name, so the DataTable column order need not match the table's
			// column order.
			copy.ColumnMappings.Add("PaymentID", "PaymentID");
			copy.ColumnMappings.Add("PaymentType", "PaymentType");
			copy.ColumnMappings.Add("OrderID", "OrderID");
			copy.ColumnMappings.Add("PaymentTime", "PaymentTime");
			copy.ColumnMappings.Add("PaymentCurrency", "PaymentCurrency");
			copy.ColumnMappings.Add("UserID", "UserID");
			copy.ColumnMappings.Add("Amount", "Amount");
			copy.ColumnMappings.Add("Balance", "Balance");
			copy.ColumnMappings.Add("Remark", "Remark");
			copy.ColumnMappings.Add("IsPrepay", "IsPrepay");
			copy.ColumnMappings.Add("State", "State");
			copy.ColumnMappings.Add("CreateTime", "CreateTime");
			foreach (PaymentHistory entity in entities) 
			{
				// Only entities in the Added state are copied; others in the list are ignored.
				if (entity.EntityState == EntityState.Added)
				{
					row = table.NewRow();
					row["PaymentID"] = entity.PaymentID;
					row["PaymentType"] = entity.PaymentType;
					// A null OrderID or Remark is assigned as null to a DataRow column; nullable
					// columns here allow DBNull.
					row["OrderID"] = entity.OrderID;
					row["PaymentTime"] = entity.PaymentTime;
					row["PaymentCurrency"] = entity.PaymentCurrency;
					row["UserID"] = entity.UserID;
					row["Amount"] = entity.Amount;
					row["Balance"] = entity.Balance;
					row["Remark"] = entity.Remark;
					row["IsPrepay"] = entity.IsPrepay;
					row["State"] = entity.State;
					row["CreateTime"] = entity.CreateTime;
					table.Rows.Add(row);
				}
			}
			
			
			// The whole table goes in one WriteToServer call; if it throws, no entity below is
			// marked as accepted.
			try
			{
				copy.WriteToServer(table);
			}
			finally
			{
				copy.Close();
			}
			
			// AcceptChanges runs only after a successful write, and only for the same Added
			// entities that were copied.
			foreach (PaymentHistory entity in entities) 
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
			
		}
		
		#region Insert Methods
		
		///<summary>
		///	Inserts a PaymentHistory object.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">PaymentHistory object.</param>
		public override bool Insert(TransactionManager transactionManager, PaymentHistory entity)
		{			
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PaymentHistory_Insert", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PaymentID", DbType.Guid, entity.PaymentID);
			database.AddInParameter(commandWrapper, "@PaymentType", DbType.Byte, entity.PaymentType);
			database.AddInParameter(commandWrapper, "@OrderID", DbType.AnsiString, entity.OrderID);
			database.AddInParameter(commandWrapper, "@PaymentTime", DbType.DateTime, entity.PaymentTime);
			database.AddInParameter(commandWrapper, "@PaymentCurrency", DbType.Byte, entity.PaymentCurrency);
			database.AddInParameter(commandWrapper, "@UserID", DbType.Int32, entity.UserID);
			database.AddInParameter(commandWrapper, "@Amount", DbType.Currency, entity.Amount);
			database.AddInParameter(commandWrapper, "@Balance", DbType.Currency, entity.Balance);
			database.AddInParameter(commandWrapper, "@Remark", DbType.AnsiString, entity.Remark);
			database.AddInParameter(commandWrapper, "@IsPrepay", DbType.Boolean, entity.IsPrepay);
			database.AddInParameter(commandWrapper, "@State", DbType.Boolean, entity.State);
			database.AddInParameter(commandWrapper, "@CreateTime", DbType.DateTime, entity.CreateTime);
			
			int results = 0;
			
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
				
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager,commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database,commandWrapper);
			}
			
			
			// After insert the stored key becomes the original key, so a later Update finds the
			// row by OriginalPaymentID.
			entity.OriginalPaymentID = entity.PaymentID;
			entity.AcceptChanges();
				
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			// Any non-zero affected row count returns true; zero returns false.
			return Convert.ToBoolean(results);
		}
			
		#endregion
		
		#region Update Methods
		
		///<summary>
		///	Updates a PaymentHistory object.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">PaymentHistory object.</param>
		/// <remarks>Updating the PaymentHistory object.</remarks>
		public override bool Update(TransactionManager transactionManager, PaymentHistory entity)
		{
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PaymentHistory_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PaymentID", DbType.Guid, entity.PaymentID);
			// OriginalPaymentID locates the row, which lets the update change PaymentID itself.
			database.AddInParameter(commandWrapper, "@OriginalPaymentID", DbType.Guid, entity.OriginalPaymentID);
			database.AddInParameter(commandWrapper, "@PaymentType", DbType.Byte, entity.PaymentType);
			database.AddInParameter(commandWrapper, "@OrderID", DbType.AnsiString, entity.OrderID);
			database.AddInParameter(commandWrapper, "@PaymentTime", DbType.DateTime, entity.PaymentTime);
			database.AddInParameter(commandWrapper, "@PaymentCurrency", DbType.Byte, entity.PaymentCurrency);
			database.AddInParameter(commandWrapper, "@UserID", DbType.Int32, entity.UserID);
			database.AddInParameter(commandWrapper, "@Amount", DbType.Currency, entity.Amount);
			database.AddInParameter(commandWrapper, "@Balance", DbType.Currency, entity.Balance);
			database.AddInParameter(commandWrapper, "@Remark", DbType.AnsiString, entity.Remark);
			database.AddInParameter(commandWrapper, "@IsPrepay", DbType.Boolean, entity.IsPrepay);
			database.AddInParameter(commandWrapper, "@State", DbType.Boolean, entity.State);
			database.AddInParameter(commandWrapper, "@CreateTime", DbType.DateTime, entity.CreateTime);
			
			int results = 0;
						
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));

			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager,commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database,commandWrapper);
			}
			

			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Tracking stops under the old key before the original key is reset below.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			// The original key is reset only after the command runs, so a thrown exception leaves
			// the entity's pending state intact.
			entity.OriginalPaymentID = entity.PaymentID;
			
			entity.AcceptChanges();
				
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			
			// Zero affected rows, such as a row not found by its original key, returns false, but
			// the entity has already been marked accepted.
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#endregion
    
	} // End Class
	
} // End namespace
