/*
 * Reads and writes ChargeHistory rows in SQL Server through Enterprise Library commands built by
 * StoredProcedureProvider, and maps them to ChargeHistory entities held in TList collections.
 * Every data method builds a fresh SqlDatabase from the stored connection string. It runs its
 * command on the caller's TransactionManager when one is given and directly on the database
 * otherwise, and raises OnDataRequesting before the work and OnDataRequested after it. Read
 * methods fill a TList through Fill and then take a total row count from a second result set when
 * one exists. Writes copy entity values into typed parameters and then call AcceptChanges; Delete
 * and Update also drop the entity from EntityManager tracking when tracking is enabled, while
 * BulkInsert streams Added entities through SqlBulkCopy.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Common.Data;

using Zennelix;
using Zennelix.Data;
using Zennelix.Data.Bases;
using Zennelix.Entities;
#endregion

namespace Zennelix.Data.SqlClient
{
	/// <summary>
	/// This class is the datasource for the ChargeHistory database. 
	/// </summary>
	public class SqlChargeHistoryProviderBase : ChargeHistoryProviderBase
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
		
		/// <summary>
		/// Holds the provider's invariant name
		/// </summary>
		private string _providerInvariantName;

		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the SqlChargeHistoryProviderBase class.
		/// </summary>
		public SqlChargeHistoryProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the SqlChargeHistoryProviderBase class.
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">Flag that whether to use a stored procedure.</param>
		/// <param name="providerInvariantName">The provider invariant name.</param>
		/// </summary>
		public SqlChargeHistoryProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The three values are only stored here, and each call reads the fields again, so
			// changing a property later affects every following call.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			// Each data method builds a new SqlDatabase or SqlBulkCopy from this value at call
			// time, so with the parameterless constructor it has to be set before the first call.
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>
		/// Gets or sets a value that indicates whether to use a stored procedure.
		/// </summary>
		/// <value><c>true</c> if this class use stored procedures in the methods; otherwise, <c>false</c>.</value>
		/// <remarks>If the value of the <b>UseStoredProcedure</b> is set to true and the Create, Update, and Delete <see cref="ProcedureBase">procedures</see> 
		/// are empty, then calling the Save method will result an exception to be thrown.</remarks>
		public bool UseStoredProcedure
		{
			// Passed to StoredProcedureProvider.GetCommandWrapper by Delete, the string Find,
			// GetByPKID, GetAll, GetPaged, Insert and Update; the filter-collection Find and
			// BulkInsert do not read it.
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the provider invariant name which the EntityBase class
		/// should use for communicating with the underlying database.
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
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
			// The key is the only parameter added, so the row to delete is chosen by PKID alone.
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ChargeHistory_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PKID", DbType.Guid, pkid);
			
			// The requesting event fires with the prepared command before it executes, so a
			// handler sees the parameters that will be sent.
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));


			int results = 0;
            // A transaction manager, when given, supplies the connection and transaction the
            // command joins; with null the command runs on its own through the database built
            // above.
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
				Type entityType = typeof(ChargeHistory);
				// The tracking key is rebuilt from the entity type and the key value because no
				// entity instance is at hand; tracking is dropped even when no row was deleted.
				string entityTrackingKey = EntityLocator.ConstructKeyFromPkItems( entityType, pkid);
				
				EntityManager.StopTracking(entityTrackingKey);
			}
		
			// This event and the tracking removal are reached only when execution returns
			// normally; an exception from ExecuteNonQuery skips both.
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			if ( results == 0 )
				return false;
				
			commandWrapper = null;
			// Any non-zero affected-row count converts to true; zero has already returned false
			// above.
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
		/// <returns>Returns a typed collection of ChargeHistory objects.</returns>
		public override TList<ChargeHistory> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// count stays -1 unless the procedure returns a second result set with a total, and it
			// also stays -1 on the early return for a semicolon below.
			count = -1;
			// A clause containing a semicolon anywhere yields an empty list without touching the
			// database.
			if (whereClause.IndexOf(";") > -1) return new TList<ChargeHistory>();

			Database database = new SqlDatabase(_connectionString);
			// The stored-procedure flag only affects how dbo.ChargeHistory_Find is wrapped; the
			// parameters added below are the same either way.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ChargeHistory_Find", _useStoredProcedure);
			
			// Boolean indicating whether the supplied WHERE clause uses "OR" clause
			bool searchUsingOR = false;
			// The test is case-sensitive and runs before lowercasing, so only an uppercase " OR "
			// after the first character sets the flag, and this one flag covers the whole clause
			// rather than each pair of conditions.
			if (whereClause.IndexOf(" OR ") > 0) {
				searchUsingOR = true;
			}
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, searchUsingOR);
			// Every column parameter starts as DBNull, and only the columns named in the clause
			// receive a value below, so unnamed columns reach the procedure as null.
			database.AddInParameter(commandWrapper, "@PKID", DbType.Guid, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@UserID", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ServiceID", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ChargeMode", DbType.Byte, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ChargeType", DbType.Byte, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ChargeCurrency", DbType.Byte, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Amount", DbType.Currency, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Balance", DbType.Currency, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@State", DbType.Byte, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Message", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Remark", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ChargeDateTime", DbType.DateTime, System.DBNull.Value);
			// Uppercase " AND " and " OR " both become the same separator, so which connector was
			// used survives only in @SearchUsingOR, and lowercase connectors are not split. For
			// "UserID = 5 AND State = 1" this gives "UserID = 5|State = 1".
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// The whole clause, values included, is lowercased before splitting, giving "userid =
			// 5" and "state = 1" for the example above.
			string[] parameters = whereClause.ToLower().Split('|');
			
			foreach (string parameter in parameters)
			{
				// Requiring a space or '=' right after the column name keeps a name from matching
				// a longer word that starts with it; the conditions are tested in this fixed
				// order.
				if (parameter.Trim().StartsWith("pkid ")  || parameter.Trim().StartsWith("pkid="))
				{
					// Only the PKID value is converted here, to a Guid, which throws on text that
					// is not a Guid; the other columns are handed their values as strings.
					database.SetParameterValue(commandWrapper, "@PKID", new Guid(parameter.Replace("pkid", "").Trim().TrimStart('=').Trim().Trim('\'')));
				}
				else if (parameter.Trim().StartsWith("userid ")  || parameter.Trim().StartsWith("userid="))
				{
					// The value is cut out by removing the name, trimming, dropping a leading '='
					// and stripping quotes: "userid = 5" becomes " = 5", then "= 5", then " 5",
					// then "5".
					database.SetParameterValue(commandWrapper, "@UserID", parameter.Replace("userid", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("serviceid ")  || parameter.Trim().StartsWith("serviceid="))
				{
					database.SetParameterValue(commandWrapper, "@ServiceID", parameter.Replace("serviceid", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("chargemode ")  || parameter.Trim().StartsWith("chargemode="))
				{
					database.SetParameterValue(commandWrapper, "@ChargeMode", parameter.Replace("chargemode", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("chargetype ")  || parameter.Trim().StartsWith("chargetype="))
				{
					database.SetParameterValue(commandWrapper, "@ChargeType", parameter.Replace("chargetype", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("chargecurrency ")  || parameter.Trim().StartsWith("chargecurrency="))
				{
					database.SetParameterValue(commandWrapper, "@ChargeCurrency", parameter.Replace("chargecurrency", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("amount ")  || parameter.Trim().StartsWith("amount="))
				{
					database.SetParameterValue(commandWrapper, "@Amount", parameter.Replace("amount", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("balance ")  || parameter.Trim().StartsWith("balance="))
				{
					database.SetParameterValue(commandWrapper, "@Balance", parameter.Replace("balance", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("state ")  || parameter.Trim().StartsWith("state="))
				{
					database.SetParameterValue(commandWrapper, "@State", parameter.Replace("state", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("message ")  || parameter.Trim().StartsWith("message="))
				{
					database.SetParameterValue(commandWrapper, "@Message", parameter.Replace("message", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("remark ")  || parameter.Trim().StartsWith("remark="))
				{
					database.SetParameterValue(commandWrapper, "@Remark", parameter.Replace("remark", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (parameter.Trim().StartsWith("chargedatetime ")  || parameter.Trim().StartsWith("chargedatetime="))
				{
					database.SetParameterValue(commandWrapper, "@ChargeDateTime", parameter.Replace("chargedatetime", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else
				{
					// Any part that does not begin with one of the column names above aborts the
					// whole Find with an exception before the command runs.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + parameter);
				}
			}
			
			// retrieve data
			IDataReader reader = null;
			TList<ChargeHistory> tmp = new TList<ChargeHistory>();
			try
			{
				// The list passed to both events is the same one that is filled and returned, so a
				// handler on the requested event sees the loaded rows.
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));

				if (transactionManager != null) {
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else {
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// start and pageLength are handed to Fill, which decides which of the returned
				// rows enter tmp.
				Fill(reader, tmp, start, pageLength);

				// get row count
				if (reader.NextResult() && reader.Read()) {
					// The first column of the second result set, when present, is taken as the
					// total count.
					count = reader.GetInt32(0);
				}
		
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));					

			}
			finally
			{
				// The reader is closed on both success and failure; it is still null when
				// execution itself threw.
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
		/// <returns>Returns a typed collection of ChargeHistory objects.</returns>
		public override TList<ChargeHistory> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			// Column type, filters, order and paging all go into building the command here, unlike
			// the string Find, and this overload of GetCommandWrapper does not take the
			// stored-procedure flag.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ChargeHistory_Find_Dynamic", typeof(ChargeHistoryColumn), parameters, orderBy, start, pageLength);
			if (parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter p = parameters[i];
					// Each filter becomes a parameter under its own name and type with the value
					// from GetValue; when parameters is null the command gets none.
					database.AddInParameter(commandWrapper, p.Name, p.DbType, p.GetValue());
				}
			}
			
			// retrieve data
			IDataReader reader = null;
			TList<ChargeHistory> tmp = new TList<ChargeHistory>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));

				if (transactionManager != null) {
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else {
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// Fill gets 0 and int.MaxValue so every row the command returns is kept, since
				// start and pageLength were already used when the command was built.
				Fill(reader, tmp, 0, int.MaxValue);

				// get row count
				count = tmp.Count;
				// count first holds the number of loaded rows and is replaced by the total from a
				// second result set when one is returned; a 10-row page out of 250 matches reports
				// 250 only if that set exists, otherwise 10.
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
		/// Returns all rows from the ChargeHistory table that match the criteria 'PKID = @PKID'.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="pkid"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. If pageLength equals 0, all records are returned.</param>
		/// <param name="count">Number of rows in the DataSource that satisfy the where clause.</param>
		public override ChargeHistory GetByPKID(TransactionManager transactionManager, System.Guid pkid, int start, int pageLength, out int count)
		{
		
			// Follows the same read pattern as Find but returns one entity instead of the list.
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper;
			commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ChargeHistory_GetByPKID", _useStoredProcedure);
			// Only the key is sent; start and pageLength below apply to the rows the procedure
			// returns.
			database.AddInParameter(commandWrapper, "@PKID", DbType.Guid, pkid);
			
			// retrieve data
			IDataReader reader = null;
			TList<ChargeHistory> tmp = new TList<ChargeHistory>();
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
				// count stays -1 unless a second result set carries a total.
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
			
			// This check runs after the reader is closed: one row returns that entity, no rows
			// return null, and more than one throws a DataException instead of picking one.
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
		/// Gets All rows from the ChargeHistory table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of ChargeHistory objects.</returns>
		public override TList<ChargeHistory> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			// No filter parameters are added; the whole list comes from
			// dbo.ChargeHistory_Get_List, and start and pageLength are applied only through Fill.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ChargeHistory_Get_List", _useStoredProcedure);
			
			// retrieve and fill data
			IDataReader reader = null;
			TList<ChargeHistory> tmp = new TList<ChargeHistory>();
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
				// As in GetByPKID, count stays -1 without a second result set, whereas GetPaged
				// falls back to the loaded row count.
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
		/// Gets All rows from the ChargeHistory table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. If pageLength equals 0, all records are returned.</param>
		/// <param name="count">Number of rows in the DataSource that satisfy the where clause.</param>
		/// <returns>Returns a typed collection of ChargeHistory objects.</returns>
		public override TList<ChargeHistory> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ChargeHistory_GetPaged", _useStoredProcedure);
			
			// The where and order clauses go to the procedure as plain string parameters instead
			// of being parsed here as the string Find does.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is sent as @PageIndex and pageLength as @PageSize, so whether start counts
			// pages or rows is decided by dbo.ChargeHistory_GetPaged.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			// retrieve data
			IDataReader reader = null;
			TList<ChargeHistory> tmp = new TList<ChargeHistory>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
				
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// Every returned row is kept because the paging values already went to the
				// procedure.
				Fill(reader, tmp, 0, int.MaxValue);

				// get row count
				count = tmp.Count;
				// count falls back to the page's row count when no total result set follows.
				if (reader.NextResult() && reader.Read()) {
					count = reader.GetInt32(0);
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", tmp));					
			}
			catch (System.Exception)
			{
				// The exception is rethrown unchanged with its stack trace, and the finally block
				// still closes the reader.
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
		/// Inserts a collection of ChargeHistory objects as efficiently as possible.
		/// </summary>
		/// <remarks>This method uses the .NET 2.0 SqlBulkCopy class so will only work with Microsoft SQL Server 2000 or later databases.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">The collection of ChargeHistory objects to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<ChargeHistory> entities)
		{
			SqlBulkCopy bulkCopy = null;

			// An open transaction manager makes the copy use its existing SqlConnection and
			// SqlTransaction, so the rows commit or roll back with the rest of that transaction;
			// otherwise SqlBulkCopy works from the connection string on its own connection.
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

			// BulkCopyTimeout is in seconds, so the copy may run up to six minutes before timing
			// out.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "ChargeHistory";
			
			#region DataReader
			// Create DataTable with a structure compatible with the destination SQL Server database.
			// This dtaatable will be used by the SqlBulkCopy class to insert the data into SQL Server.
			DataTable dt = new DataTable();
			
			// The DataTable mirrors the entity's twelve columns with matching CLR types, and only
			// Message and Remark allow DBNull.
			DataColumn PKID = dt.Columns.Add("PKID",typeof(System.Guid));
			PKID.AllowDBNull = false;
			
			DataColumn UserID = dt.Columns.Add("UserID",typeof(System.Int32));
			UserID.AllowDBNull = false;
			
			DataColumn ServiceID = dt.Columns.Add("ServiceID",typeof(System.Int32));
			ServiceID.AllowDBNull = false;
			
			DataColumn ChargeMode = dt.Columns.Add("ChargeMode",typeof(System.Byte));
			ChargeMode.AllowDBNull = false;
			
			DataColumn ChargeType = dt.Columns.Add("ChargeType",typeof(System.Byte));
			ChargeType.AllowDBNull = false;
			
			DataColumn ChargeCurrency = dt.Columns.Add("ChargeCurrency",typeof(System.Byte));
			ChargeCurrency.AllowDBNull = false;
			
			DataColumn Amount = dt.Columns.Add("Amount",typeof(System.Decimal));
			Amount.AllowDBNull = false;
			
			DataColumn Balance = dt.Columns.Add("Balance",typeof(System.Decimal));
			Balance.AllowDBNull = false;
			
			DataColumn State = dt.Columns.Add("State",typeof(System.Byte));
			State.AllowDBNull = false;
			
			DataColumn Message = dt.Columns.Add("Message",typeof(System.String));
			Message.AllowDBNull = true;
			
			DataColumn Remark = dt.Columns.Add("Remark",typeof(System.String));
			Remark.AllowDBNull = true;
			
			DataColumn ChargeDateTime = dt.Columns.Add("ChargeDateTime",typeof(System.DateTime));
			ChargeDateTime.AllowDBNull = false;
			
			// Each mapping pairs a DataTable column with the destination column of the same name,
			// so the copy does not rely on column order.
			bulkCopy.ColumnMappings.Add("PKID","PKID");
			bulkCopy.ColumnMappings.Add("UserID","UserID");
			bulkCopy.ColumnMappings.Add("ServiceID","ServiceID");
			bulkCopy.ColumnMappings.Add("ChargeMode","ChargeMode");
			bulkCopy.ColumnMappings.Add("ChargeType","ChargeType");
			bulkCopy.ColumnMappings.Add("ChargeCurrency","ChargeCurrency");
			bulkCopy.ColumnMappings.Add("Amount","Amount");
			bulkCopy.ColumnMappings.Add("Balance","Balance");
			bulkCopy.ColumnMappings.Add("State","State");
			bulkCopy.ColumnMappings.Add("Message","Message");
			bulkCopy.ColumnMappings.Add("Remark","Remark");
			bulkCopy.ColumnMappings.Add("ChargeDateTime","ChargeDateTime");
			
			foreach (ChargeHistory entity in entities)
			{
				// Only entities in the Added state are copied; other entities in the same list are
				// left out of the copy entirely.
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
			
				DataRow row = dt.NewRow();
			
				row["PKID"] = entity.PKID;
				row["UserID"] = entity.UserID;
				row["ServiceID"] = entity.ServiceID;
				row["ChargeMode"] = entity.ChargeMode;
				row["ChargeType"] = entity.ChargeType;
				row["ChargeCurrency"] = entity.ChargeCurrency;
				row["Amount"] = entity.Amount;
				row["Balance"] = entity.Balance;
				row["State"] = entity.State;
				row["Message"] = entity.Message;
				row["Remark"] = entity.Remark;
				row["ChargeDateTime"] = entity.ChargeDateTime;
				
				dt.Rows.Add(row);
			}
			
			try
			{
				// All rows go out in one WriteToServer call; if it throws, the finally block
				// closes the copier and the exception leaves before any AcceptChanges, so the
				// entities stay Added.
				bulkCopy.WriteToServer(dt);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			#endregion

			// The second pass applies the same Added filter so AcceptChanges reaches exactly the
			// entities that were copied; unlike Insert, no data events are raised and no
			// OriginalPKID is set.
			foreach (ChargeHistory entity in entities)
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
		/// Inserts a ChargeHistory record.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">ChargeHistory entity</param>
		/// <remarks>
		///	Insert ignores and complex properties and unsupported members (such as arrays) during insert.
		/// </remarks>
		public override bool Insert(TransactionManager transactionManager, ChargeHistory entity)
		{
			Database database = new SqlDatabase(_connectionString);
			// Amount and Balance are sent as Currency, Message as non-Unicode AnsiString and
			// Remark as Unicode String, the same types Update and the string Find use for these
			// columns.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ChargeHistory_Insert", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PKID", DbType.Guid, entity.PKID);
			database.AddInParameter(commandWrapper, "@UserID", DbType.Int32, entity.UserID);
			database.AddInParameter(commandWrapper, "@ServiceID", DbType.Int32, entity.ServiceID);
			database.AddInParameter(commandWrapper, "@ChargeMode", DbType.Byte, entity.ChargeMode);
			database.AddInParameter(commandWrapper, "@ChargeType", DbType.Byte, entity.ChargeType);
			database.AddInParameter(commandWrapper, "@ChargeCurrency", DbType.Byte, entity.ChargeCurrency);
			database.AddInParameter(commandWrapper, "@Amount", DbType.Currency, entity.Amount);
			database.AddInParameter(commandWrapper, "@Balance", DbType.Currency, entity.Balance);
			database.AddInParameter(commandWrapper, "@State", DbType.Byte, entity.State);
			database.AddInParameter(commandWrapper, "@Message", DbType.AnsiString, entity.Message);
			database.AddInParameter(commandWrapper, "@Remark", DbType.String, entity.Remark);
			database.AddInParameter(commandWrapper, "@ChargeDateTime", DbType.DateTime, entity.ChargeDateTime);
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
			
			// OriginalPKID is set to the saved key so a later Update sends the key the row is
			// stored under, even if PKID is changed in between.
			entity.OriginalPKID = entity.PKID;
			// Commit changes so that Original Values == Current values
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			// AcceptChanges above runs even when no row was affected, so a false result still
			// leaves the entity marked as saved.
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Update Methods

		/// <summary>
		/// Updates a ChargeHistory record.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">ChargeHistory entity</param>
		public override bool Update(TransactionManager transactionManager, ChargeHistory entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ChargeHistory_Update", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@PKID", DbType.Guid, entity.PKID);
			// @OriginalPKID carries the key from the last load or save next to the current @PKID,
			// so the command receives both the stored key and a possibly changed new one.
			database.AddInParameter(commandWrapper, "@OriginalPKID", DbType.Guid, entity.OriginalPKID);
			database.AddInParameter(commandWrapper, "@UserID", DbType.Int32, entity.UserID);
			database.AddInParameter(commandWrapper, "@ServiceID", DbType.Int32, entity.ServiceID);
			database.AddInParameter(commandWrapper, "@ChargeMode", DbType.Byte, entity.ChargeMode);
			database.AddInParameter(commandWrapper, "@ChargeType", DbType.Byte, entity.ChargeType);
			database.AddInParameter(commandWrapper, "@ChargeCurrency", DbType.Byte, entity.ChargeCurrency);
			database.AddInParameter(commandWrapper, "@Amount", DbType.Currency, entity.Amount);
			database.AddInParameter(commandWrapper, "@Balance", DbType.Currency, entity.Balance);
			database.AddInParameter(commandWrapper, "@State", DbType.Byte, entity.State);
			database.AddInParameter(commandWrapper, "@Message", DbType.AnsiString, entity.Message);
			database.AddInParameter(commandWrapper, "@Remark", DbType.String, entity.Remark);
			database.AddInParameter(commandWrapper, "@ChargeDateTime", DbType.DateTime, entity.ChargeDateTime);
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
				// The entity is removed from tracking by its own tracking key, read before
				// OriginalPKID and the change state are reset below.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			// From here the current key becomes the original one, so a second Update without a key
			// change sends equal @PKID and @OriginalPKID.
			entity.OriginalPKID = entity.PKID;
			
			// Commit changes so that Original Values == Current values
			entity.AcceptChanges();
			
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			
			
			// As in Insert, the entity is accepted even when the affected-row count is zero; only
			// this return value reports that case.
			return Convert.ToBoolean(results);
		}
		
		#endregion
	}
}
