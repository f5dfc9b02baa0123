/*
 * Reads and writes rows of the SQL Server User table for the User entity. Most methods follow the
 * same path: build a new SqlDatabase from the stored connection string, get a command for a named
 * dbo.User_* procedure from StoredProcedureProvider, and add parameters. They then raise
 * OnDataRequesting, execute through the caller's TransactionManager if one is given or straight
 * against the database if not, and raise OnDataRequested. Readers are turned into a TList<User> by
 * UserProviderBaseCore.Fill, and a second result set, when present, supplies the total row count.
 * Insert, Update and Delete also change entity state through AcceptChanges or EntityManager
 * tracking, while BulkInsert bypasses commands and streams Added entities through SqlBulkCopy. The
 * connection string and stored-procedure flag must be set before any data call, because each
 * method reads them only when it runs.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Data.Bases;

#endregion

namespace Zennelix.Data.SqlClient
{
	/// <summary>
	/// This class is the SQL Server implementation of the User provider.
	/// </summary>
	public class SqlUserProviderBase : Zennelix.Data.Bases.UserProviderBase
	{
		#region Private Fields
		
		/// <summary>
		/// Read by every data method when it builds its SqlDatabase, and by BulkInsert when it
		/// opens its own connection; stays null until the constructor or the ConnectionString
		/// property sets it.
		/// </summary>
		private string _connectionString = null;
		/// <summary>
		/// Handed to StoredProcedureProvider.GetCommandWrapper by every command-building method
		/// except the SqlFilterParameterCollection overload of Find, which calls an overload that
		/// takes no such flag.
		/// </summary>
		private bool _useStoredProcedure = false;

		/// <summary>
		/// Backing value for ProviderInvariantName, set either by the three-argument constructor or
		/// through the property.
		/// </summary>
		private string _providerInvariantName;

		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the SqlUserProviderBase class.
		/// </summary>
		public SqlUserProviderBase()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the SqlUserProviderBase class.
		/// </summary>
		public SqlUserProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The values are stored as given, with no checks; problems such as a missing
			// connection string surface only when a data method first builds its SqlDatabase.
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName= providerInvariantName;
		}
		
		#endregion

		#region Properties

		
		/// <summary>
		/// Get or sets the Connectionstring.
		/// </summary>
		public string ConnectionString
		{
			// Each method reads the field when it is called, so a new value affects only later
			// calls, not commands already built.
			get
			{
				return this._connectionString;
			}
			set
			{
				this._connectionString = value;
			}
		}
		
		/// <summary>
		/// Get of sets whether to use Stored Procedure.
		/// </summary>
		public bool UseStoredProcedure
		{
			// The flag is read per call, so changing it switches the command form for every later
			// call on this instance.
			get
			{
				return this._useStoredProcedure;
			}
			
			set
			{
				this._useStoredProcedure = value;
			}
		}

		/// <summary>
		/// Gets or sets the provider invariant name held alongside the connection settings; the
		/// getter and setter go straight to the backing field.
		/// </summary>
		public string ProviderInvariantName
		{
			get
			{
				return this._providerInvariantName;
			}
			
			set
			{
				this._providerInvariantName = value;
			}
		}

		#endregion
		
		#region Delete Methods
		
		/// <summary>
		///   Deletes a row from the User table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="userID">. </param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public override bool Delete(TransactionManager transactionManager, int userID)
		{
			// A new SqlDatabase is built on each call, so no connection object is shared between
			// calls on this provider.
			SqlDatabase database = new SqlDatabase(_connectionString);
			// The stored-procedure flag is passed through, so StoredProcedureProvider decides the
			// form of the delete command rather than this method.
			DbCommand commandWrapper =  StoredProcedureProvider.GetCommandWrapper(database, "dbo.User_Delete", _useStoredProcedure);	

			// Only the primary key is sent; the row to remove is identified by @UserID alone.
			database.AddInParameter(commandWrapper, "@UserID", DbType.Int32, userID);
			
            // Raised before execution so handlers see the fully parameterised command before it
            // reaches the database.
            OnDataRequesting( new CommandEventArgs(commandWrapper, "Delete") );
			int results = 0;
            // With a TransactionManager the delete joins the caller's transaction and is committed
            // or rolled back with it; without one it runs on its own.
            if ( transactionManager != null )
            {
			    // The result is the affected-row count that Utility.ExecuteNonQuery returns for
			    // the command.
			    results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
            }
            else
            {
			    results = Utility.ExecuteNonQuery(database, commandWrapper);
            }
			
			// The tracking cleanup runs whatever the row count was, so the key is dropped even
			// when no row matched the ID.
			if ( DataRepository.Provider.EnableEntityTracking )
			{
				// The cache key is built the same way the entity locator builds it from the User
				// type and its primary key, so it names the same tracked instance.
				String entityCacheKey = Zennelix.Entities.EntityLocator.ConstructKeyFromPkItems(typeof(Zennelix.Entities.User), userID);
				Zennelix.Entities.EntityManager.StopTracking(entityCacheKey);
			}
            // OnDataRequested fires only when execution did not throw; an exception from
            // ExecuteNonQuery skips both the tracking step and this event.
            OnDataRequested( new CommandEventArgs(commandWrapper, "Delete") );

			// A zero count returns false. Any other count, for example 1, or -1 when the procedure
			// suppresses row counts, falls through and converts to true.
			if (results == 0)
				return false;
			
			commandWrapper = null;
			return Convert.ToBoolean(results);
		}
		
		
		/// <summary>
		///   Returns rows from the User table that match the given where clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned.</param>
		/// <returns>Returns a typed collection of User objects.</returns>
		public override TList<User> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// The out value starts at -1 and stays -1 on the early semicolon return or when no
			// second result set arrives.
			count = -1;
			// Any semicolon in the clause returns an empty list without touching the database; a
			// null clause throws NullReferenceException here instead.
			if (whereClause.IndexOf(";") > -1)
			{
				return new Zennelix.Entities.TList<User>();
			}
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper =  StoredProcedureProvider.GetCommandWrapper(database, "dbo.User_Find", _useStoredProcedure);
			bool searchUsingOR = false;
			// The OR test is case-sensitive and needs a space on both sides, and IndexOf > 0
			// ignores a match at position 0. When any " OR " is found, every condition is combined
			// with OR, even if the clause also contains AND.
			if ( whereClause.IndexOf(" OR ") > 0 )
			{
				searchUsingOR = true;
			}
			// The flag tells the find procedure how to combine whichever column parameters end up
			// non-null below.
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// Every column parameter is added as DBNull first, so the procedure always receives
			// the full list; columns not named in the clause stay null.
			database.AddInParameter(commandWrapper, "@UserID", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@UserType", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@UserName", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ServiceNumber", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ActualName", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@NickName", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Gender", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Password", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@PasswordSalt", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@SecurityQuestion", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@SecurityAnswer", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@SecurityCode", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@SecurityCodeValid", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Email", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Mobile", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Phone", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@HomePage", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Address", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@PostCode", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CityCode", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Balance", DbType.Currency, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Proportion", DbType.Single, DBNull.Value);
			database.AddInParameter(commandWrapper, "@AccountBank", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@AccountNumber", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Mark", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@LoginTimes", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@LastLoginIpAddress", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@LastLoginDateTime", DbType.DateTime, DBNull.Value);
			database.AddInParameter(commandWrapper, "@LoginState", DbType.Byte, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Authentication", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Enabled", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@LastUpdatedTime", DbType.DateTime, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CreateDatetime", DbType.DateTime, DBNull.Value);
			// Only upper-case " AND " and " OR " with surrounding spaces act as separators; a
			// lower-case "and" stays inside its fragment. The replacement runs before lower-casing
			// for that reason.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			// Lower-casing applies to the values as well as the names, so "UserName = 'Bob'"
			// reaches the procedure as "bob".
			string lowerCaseWhereClause = whereClause.ToLower();
			// For "UserName = 'Bob' AND Enabled = 1" the split gives "username = 'bob'" and
			// "enabled = 1". An empty clause splits into one empty fragment that matches no branch
			// and throws ArgumentException.
			string[] whereClauses = lowerCaseWhereClause.Split("|".ToCharArray());
			char[] equalsChar = {'='};
			char[] pattern = {'\''};
			
			// Each fragment must begin with a known column name; any fragment that matches no
			// branch throws ArgumentException and stops the search before anything runs.
			foreach (string whereStatement in whereClauses)
			{
				// Requiring a space or '=' after the name keeps prefixes apart: "passwordsalt = x"
				// fails both "password " and "password=" and reaches the passwordsalt branch, and
				// the same holds for securitycode and securitycodevalid.
				if (whereStatement.Trim().StartsWith("userid ") || whereStatement.Trim().StartsWith("userid="))
				{
					// Trace for "username = 'bob'": removing the name leaves " = 'bob'", Trim
					// gives "= 'bob'", TrimStart '=' gives " 'bob'", Trim gives "'bob'", and
					// trimming quotes gives "bob". The value stays a string here even for numeric
					// parameters.
					database.SetParameterValue(commandWrapper, "@UserID", whereStatement.Replace("userid", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("usertype ") || whereStatement.Trim().StartsWith("usertype="))
				{
					database.SetParameterValue(commandWrapper, "@UserType", whereStatement.Replace("usertype", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("username ") || whereStatement.Trim().StartsWith("username="))
				{
					database.SetParameterValue(commandWrapper, "@UserName", whereStatement.Replace("username", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("servicenumber ") || whereStatement.Trim().StartsWith("servicenumber="))
				{
					database.SetParameterValue(commandWrapper, "@ServiceNumber", whereStatement.Replace("servicenumber", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("actualname ") || whereStatement.Trim().StartsWith("actualname="))
				{
					database.SetParameterValue(commandWrapper, "@ActualName", whereStatement.Replace("actualname", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("nickname ") || whereStatement.Trim().StartsWith("nickname="))
				{
					database.SetParameterValue(commandWrapper, "@NickName", whereStatement.Replace("nickname", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("gender ") || whereStatement.Trim().StartsWith("gender="))
				{
					// Gender is a Boolean parameter, but the text after '=' is passed as is, for
					// example "1" from "gender = 1".
					database.SetParameterValue(commandWrapper, "@Gender", whereStatement.Replace("gender", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("password ") || whereStatement.Trim().StartsWith("password="))
				{
					database.SetParameterValue(commandWrapper, "@Password", whereStatement.Replace("password", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("passwordsalt ") || whereStatement.Trim().StartsWith("passwordsalt="))
				{
					database.SetParameterValue(commandWrapper, "@PasswordSalt", whereStatement.Replace("passwordsalt", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("securityquestion ") || whereStatement.Trim().StartsWith("securityquestion="))
				{
					database.SetParameterValue(commandWrapper, "@SecurityQuestion", whereStatement.Replace("securityquestion", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("securityanswer ") || whereStatement.Trim().StartsWith("securityanswer="))
				{
					database.SetParameterValue(commandWrapper, "@SecurityAnswer", whereStatement.Replace("securityanswer", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("securitycode ") || whereStatement.Trim().StartsWith("securitycode="))
				{
					database.SetParameterValue(commandWrapper, "@SecurityCode", whereStatement.Replace("securitycode", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("securitycodevalid ") || whereStatement.Trim().StartsWith("securitycodevalid="))
				{
					// This branch is reached only when the fragment starts with the full
					// "securitycodevalid" name, because the shorter securitycode test above needs
					// a space or '=' right after its name.
					database.SetParameterValue(commandWrapper, "@SecurityCodeValid", whereStatement.Replace("securitycodevalid", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("email ") || whereStatement.Trim().StartsWith("email="))
				{
					database.SetParameterValue(commandWrapper, "@Email", whereStatement.Replace("email", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("mobile ") || whereStatement.Trim().StartsWith("mobile="))
				{
					database.SetParameterValue(commandWrapper, "@Mobile", whereStatement.Replace("mobile", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("phone ") || whereStatement.Trim().StartsWith("phone="))
				{
					database.SetParameterValue(commandWrapper, "@Phone", whereStatement.Replace("phone", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("homepage ") || whereStatement.Trim().StartsWith("homepage="))
				{
					database.SetParameterValue(commandWrapper, "@HomePage", whereStatement.Replace("homepage", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("address ") || whereStatement.Trim().StartsWith("address="))
				{
					database.SetParameterValue(commandWrapper, "@Address", whereStatement.Replace("address", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("postcode ") || whereStatement.Trim().StartsWith("postcode="))
				{
					database.SetParameterValue(commandWrapper, "@PostCode", whereStatement.Replace("postcode", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("citycode ") || whereStatement.Trim().StartsWith("citycode="))
				{
					database.SetParameterValue(commandWrapper, "@CityCode", whereStatement.Replace("citycode", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("balance ") || whereStatement.Trim().StartsWith("balance="))
				{
					// Balance is declared as Currency; the text value such as "10.5" from "balance
					// = 10.5" is left for the provider to convert.
					database.SetParameterValue(commandWrapper, "@Balance", whereStatement.Replace("balance", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("proportion ") || whereStatement.Trim().StartsWith("proportion="))
				{
					database.SetParameterValue(commandWrapper, "@Proportion", whereStatement.Replace("proportion", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("accountbank ") || whereStatement.Trim().StartsWith("accountbank="))
				{
					database.SetParameterValue(commandWrapper, "@AccountBank", whereStatement.Replace("accountbank", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("accountnumber ") || whereStatement.Trim().StartsWith("accountnumber="))
				{
					database.SetParameterValue(commandWrapper, "@AccountNumber", whereStatement.Replace("accountnumber", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("mark ") || whereStatement.Trim().StartsWith("mark="))
				{
					database.SetParameterValue(commandWrapper, "@Mark", whereStatement.Replace("mark", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("logintimes ") || whereStatement.Trim().StartsWith("logintimes="))
				{
					database.SetParameterValue(commandWrapper, "@LoginTimes", whereStatement.Replace("logintimes", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("lastloginipaddress ") || whereStatement.Trim().StartsWith("lastloginipaddress="))
				{
					database.SetParameterValue(commandWrapper, "@LastLoginIpAddress", whereStatement.Replace("lastloginipaddress", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("lastlogindatetime ") || whereStatement.Trim().StartsWith("lastlogindatetime="))
				{
					// Date text is passed unparsed, so its format must be one the server can
					// convert, for example "2000-01-31" in quotes, which the quote trim removes.
					database.SetParameterValue(commandWrapper, "@LastLoginDateTime", whereStatement.Replace("lastlogindatetime", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("loginstate ") || whereStatement.Trim().StartsWith("loginstate="))
				{
					database.SetParameterValue(commandWrapper, "@LoginState", whereStatement.Replace("loginstate", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("authentication ") || whereStatement.Trim().StartsWith("authentication="))
				{
					database.SetParameterValue(commandWrapper, "@Authentication", whereStatement.Replace("authentication", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("enabled ") || whereStatement.Trim().StartsWith("enabled="))
				{
					database.SetParameterValue(commandWrapper, "@Enabled", whereStatement.Replace("enabled", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("lastupdatedtime ") || whereStatement.Trim().StartsWith("lastupdatedtime="))
				{
					database.SetParameterValue(commandWrapper, "@LastUpdatedTime", whereStatement.Replace("lastupdatedtime", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else if (whereStatement.Trim().StartsWith("createdatetime ") || whereStatement.Trim().StartsWith("createdatetime="))
				{
					// Last column branch; the sequence of else-ifs covers every parameter added
					// above except @SearchUsingOR.
					database.SetParameterValue(commandWrapper, "@CreateDatetime", whereStatement.Replace("createdatetime", "").Trim().TrimStart(equalsChar).Trim().Trim(pattern));
				}
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + whereStatement);
			}
			
            // The reader is declared outside the try so the finally block can close it even when
            // execution or filling fails.
            IDataReader reader = null;
            TList<User> tmp = new Zennelix.Entities.TList<User>();
            try
            {
            	// The empty result list is passed with the event so handlers can see the list that
            	// the rows will fill.
            	this.OnDataRequesting( new CommandEventArgs(commandWrapper, "Find", tmp) );
            	if ( transactionManager != null )
            	{
            		reader = Utility.ExecuteReader(transactionManager, commandWrapper);
            	}
            	else
            	{
                	reader = Utility.ExecuteReader(database, commandWrapper);
            	}
                // Paging happens as the rows are read: start and pageLength are given to Fill
                // rather than to the find procedure.
                UserProviderBaseCore.Fill(reader, tmp, start, pageLength);
                // A second result set is read only for its first column of its first row, taken as
                // the total match count; without it count stays -1.
                if (reader.NextResult() && reader.Read())
                {
				    count = reader.GetInt32(0);
                }
            	// OnDataRequested is reached only on success; an exception skips it, while the
            	// finally block still closes the reader.
            	this.OnDataRequested( new CommandEventArgs(commandWrapper, "Find", tmp) );
            }
            finally
            {
                if ( reader != null )
                    reader.Close();
                commandWrapper = null;
            }
            return tmp;
			
		}
		/// <summary>
		///   Returns rows from the User table that match the given filter parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">The search criteria.</param>
		/// <param name="orderBy">An expression that specifies the fields to sort on for the select query.</param>
		/// <param name="start">Gets or sets the index of the first <see cref="Entity"/> to return.</param>
		/// <param name="pageLength">Gets or sets the number of <see cref="Entity"/> instances to return.</param>
		/// <param name="count">Gets the total number of rows found.</param>
		/// <remarks>This was created to support a dynamic where clause.</remarks>
		/// <returns>Returns a typed collection of User objects.</returns>
		public override TList<User> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// This overload builds its filter from typed parameters instead of parsing a where
			// clause string.
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			// The column type, filter, sort order and paging values all go to
			// StoredProcedureProvider to shape the dynamic command; the stored-procedure flag is
			// not passed here.
			DbCommand commandWrapper =  StoredProcedureProvider.GetCommandWrapper(database, "dbo.User_Find_Dynamic", typeof(Zennelix.Entities.UserColumn), parameters, orderBy, start, pageLength);

			// A null collection is allowed and simply adds no filter parameters.
			if (parameters != null)
			{
				foreach(SqlFilterParameter parameter in parameters)
				{
					 // Each filter supplies its own parameter name, DbType and value, so the names
					 // must match those the generated command expects.
					 database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
				}
			}
			
			TList<User> tmp = new Zennelix.Entities.TList<User>();
			IDataReader rdr = null;
			try
			{
				this.OnDataRequesting( new CommandEventArgs(commandWrapper, "Find", tmp) );
				if ( transactionManager != null )
				{
					rdr = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					rdr = Utility.ExecuteReader(database, commandWrapper);
				}
				// All returned rows are kept (0 to Int32.MaxValue) because paging was already
				// given to the command builder.
				UserProviderBaseCore.Fill(rdr, tmp, 0, Int32.MaxValue);
				// If the reader returns 12 rows and a second result set holding 57, count ends as
				// 57; with no second set it stays at 12.
				count = tmp.Count;
				if (rdr.NextResult() && rdr.Read())
				{
					count = rdr.GetInt32(0);
				}
				this.OnDataRequested( new CommandEventArgs(commandWrapper, "Find", tmp) );
			}
			finally
			{
				// Closing in finally frees the reader on both success and failure; count is
				// assigned inside the try, so it is only meaningful on a normal return.
				if ( rdr != null )
					rdr.Close();
				commandWrapper = null;
			}
			return tmp;
		}		
		#endregion
		
		#region Get By Index Methods
		
		/// <summary>
		/// 	Gets the User row with the given primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="userID"></param>
		/// <param name="start">Gets or sets the index of the first <see cref="Entity"/> to return.</param>
		/// <param name="pageLength">Gets or sets the number of <see cref="Entity"/> instances to return.</param>
		/// <returns>Returns a Zennelix.Entities.User object, or null if none was found.</returns>
		public override Zennelix.Entities.User GetByUserID(TransactionManager transactionManager, int userID, int start, int pageLength, out int count)
		{
			// Looks up one row by primary key through dbo.User_GetByUserID.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper =  StoredProcedureProvider.GetCommandWrapper(database, "dbo.User_GetByUserID", _useStoredProcedure);
		
			// The key is the only parameter; start and pageLength are applied afterwards by Fill,
			// not sent to the procedure.
			database.AddInParameter(commandWrapper, "@UserID", DbType.Int32, userID);
			
			IDataReader reader = null;
			TList<User> tmp = new Zennelix.Entities.TList<User>();
			
			try
			{
				this.OnDataRequesting( new CommandEventArgs(commandWrapper, "GetByUserID", tmp) );
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
				    reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// With start greater than 0 or pageLength 0, Fill can skip the matching row, and
				// the method then returns null.
				UserProviderBaseCore.Fill(reader, tmp, start, pageLength);
				// count is set after Fill and before the optional second result set, so it stays
				// -1 unless the procedure returns a count.
				count = -1;	
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				this.OnDataRequested( new CommandEventArgs(commandWrapper, "GetByUserID", tmp) );
			}
			finally
			{
				if (reader != null)
					reader.Close();
				commandWrapper = null;
			}
			
			// Exactly one row returns that entity, none returns null, and two or more throw
			// DataException, because a key lookup must be unique.
			if (tmp.Count == 1)
				return tmp[0];
			else if (tmp.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class."); 
		}
		#endregion		
	
		#region Custom Provider Data Methods

		/// <summary>
		///   Gets all User objects from the datasource with paging.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Gets or sets the index of the first <see cref="Entity"/> to return.</param>
		/// <param name="pageLength">Gets or sets the number of <see cref="Entity"/> instances to return.</param>
		/// <param name="count">Gets the total number of rows in the query.</param>
		/// <remarks>GetAll will query the database and return all User objects.</remarks>
		/// <returns>Returns a typed collection of User objects.</returns>
		public override Zennelix.Entities.TList<User> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// Reads every User row through dbo.User_Get_List, which takes no parameters from this
			// method.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper =  StoredProcedureProvider.GetCommandWrapper(database, "dbo.User_Get_List", _useStoredProcedure);

            IDataReader reader = null;
            TList<User> tmp = new Zennelix.Entities.TList<User>();
			try
			{
            	this.OnDataRequesting( new CommandEventArgs(commandWrapper, "GetAll", tmp) );
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
                // This branch runs when no TransactionManager is given, executing on a connection
                // the database object manages.
                reader = Utility.ExecuteReader(database, commandWrapper);
				}
			    // Paging is applied while reading, so the whole list may be streamed from the
			    // server even when only one page is kept.
			    UserProviderBaseCore.Fill(reader, tmp, start, pageLength);
				// Unlike GetPaged, the default here is -1 rather than the number of rows read when
				// no second result set arrives.
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
            	// The event carries the filled list so handlers see the page actually returned.
            	this.OnDataRequested( new CommandEventArgs(commandWrapper, "GetAll", tmp) );
			}
			finally
			{
				if ( reader != null ) 
					reader.Close();
				commandWrapper = null;
			}
			return tmp;
		}

		
		/// <summary>
		///   Gets User objects from the datasource using a <see langword="where "/> clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Name1 = 'Value1' [AND|OR] Name2 = 'Value2')</param>
		/// <param name="orderBy">An expression that specifies the fields to sort on for the select query.</param>
		/// <param name="start">Gets or sets the index of the first <see cref="Entity"/> to return.</param>
		/// <param name="pageLength">Gets or sets the number of <see cref="Entity"/> instances to return.</param>
		/// <param name="count">Gets the total number of rows found.</param>
		/// <returns>Returns a typed collection of User objects.</returns>
		public override Zennelix.Entities.TList<User> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// Sends filtering, sorting and paging to dbo.User_GetPaged as parameters instead of
			// applying them while reading.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper =  StoredProcedureProvider.GetCommandWrapper(database, "dbo.User_GetPaged", _useStoredProcedure);

			// The where clause and order-by text are passed as Unicode strings without any
			// parsing, unlike the string overload of Find.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);	
			// start is sent as @PageIndex and pageLength as @PageSize, so the procedure decides
			// which rows belong to the page.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
            IDataReader reader = null;
            TList<User> tmp = new Zennelix.Entities.TList<User>();
			try
			{
            	this.OnDataRequesting( new CommandEventArgs(commandWrapper, "GetPaged", tmp) );
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
                reader = Utility.ExecuteReader(database, commandWrapper);
				}
			    // Fill keeps every row the procedure returns, because paging has already happened
			    // on the server.
			    UserProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
				// count falls back to the number of rows on this page and is replaced by the
				// second result set's total when one exists.
				count = tmp.Count;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
            	this.OnDataRequested( new CommandEventArgs(commandWrapper, "GetPaged", tmp) );
			}
			catch(Exception )
			{
			  // The bare rethrow keeps the original exception and stack trace; the finally block
			  // still closes the reader.
			  throw;
			}
			finally
			{
				if ( reader != null )
					reader.Close();
				commandWrapper = null;
			}
			// The list is returned only after the reader has been closed in the finally block.
			return tmp;
		}		
		#endregion

		#region BulkInsert

		/// <summary>
		///   Bulk inserts a collection of User objects to the database.
		/// </summary>
		/// <param name="entities">A collection of User objects to be inserted.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<User> entities)
		{
			SqlBulkCopy bulkCopy = null;
			// The caller's transaction is used only when the manager is non-null and open; a
			// closed manager is ignored and the copy runs on its own connection.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				// The connection and transaction are taken from the manager's transaction object
				// so the bulk copy takes part in that same transaction.
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				
				// CheckConstraints makes the server enforce the table's check constraints during
				// the copy.
				bulkCopy = new SqlBulkCopy(connection, 
					SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				// Without a transaction, SqlBulkCopy opens and owns a connection built from the
				// stored connection string.
				bulkCopy = new SqlBulkCopy(_connectionString, 
					SqlBulkCopyOptions.CheckConstraints);
			}
			
			// The timeout is in seconds, so one WriteToServer call may run for up to 360 seconds
			// before it fails.
			bulkCopy.BulkCopyTimeout = 360;
			// Rows go to the User table named directly, not through any procedure.
			bulkCopy.DestinationTableName = "User";
			
			// An in-memory table mirrors the destination columns; the AllowDBNull settings make
			// the DataTable itself reject missing values in required columns when a row is added.
			DataTable dataTable = new DataTable();

			// UserID is copied from each entity, so each Added entity must already carry the key
			// value to write.
			DataColumn userIDColumn = dataTable.Columns.Add("UserID", typeof(Int32));
			userIDColumn.AllowDBNull = false;
			
			DataColumn userTypeColumn = dataTable.Columns.Add("UserType", typeof(Int32));
			userTypeColumn.AllowDBNull = false;
			
			DataColumn userNameColumn = dataTable.Columns.Add("UserName", typeof(String));
			userNameColumn.AllowDBNull = false;
			
			DataColumn serviceNumberColumn = dataTable.Columns.Add("ServiceNumber", typeof(String));
			serviceNumberColumn.AllowDBNull = true;
			
			DataColumn actualNameColumn = dataTable.Columns.Add("ActualName", typeof(String));
			actualNameColumn.AllowDBNull = true;
			
			DataColumn nickNameColumn = dataTable.Columns.Add("NickName", typeof(String));
			nickNameColumn.AllowDBNull = true;
			
			DataColumn genderColumn = dataTable.Columns.Add("Gender", typeof(Boolean));
			genderColumn.AllowDBNull = true;
			
			DataColumn passwordColumn = dataTable.Columns.Add("Password", typeof(String));
			passwordColumn.AllowDBNull = false;
			
			DataColumn passwordSaltColumn = dataTable.Columns.Add("PasswordSalt", typeof(String));
			passwordSaltColumn.AllowDBNull = false;
			
			DataColumn securityQuestionColumn = dataTable.Columns.Add("SecurityQuestion", typeof(String));
			securityQuestionColumn.AllowDBNull = true;
			
			DataColumn securityAnswerColumn = dataTable.Columns.Add("SecurityAnswer", typeof(String));
			securityAnswerColumn.AllowDBNull = true;
			
			DataColumn securityCodeColumn = dataTable.Columns.Add("SecurityCode", typeof(String));
			securityCodeColumn.AllowDBNull = true;
			
			DataColumn securityCodeValidColumn = dataTable.Columns.Add("SecurityCodeValid", typeof(Boolean));
			securityCodeValidColumn.AllowDBNull = true;
			
			DataColumn emailColumn = dataTable.Columns.Add("Email", typeof(String));
			emailColumn.AllowDBNull = true;
			
			DataColumn mobileColumn = dataTable.Columns.Add("Mobile", typeof(String));
			mobileColumn.AllowDBNull = true;
			
			DataColumn phoneColumn = dataTable.Columns.Add("Phone", typeof(String));
			phoneColumn.AllowDBNull = true;
			
			DataColumn homePageColumn = dataTable.Columns.Add("HomePage", typeof(String));
			homePageColumn.AllowDBNull = true;
			
			DataColumn addressColumn = dataTable.Columns.Add("Address", typeof(String));
			addressColumn.AllowDBNull = true;
			
			DataColumn postCodeColumn = dataTable.Columns.Add("PostCode", typeof(String));
			postCodeColumn.AllowDBNull = true;
			
			DataColumn cityCodeColumn = dataTable.Columns.Add("CityCode", typeof(String));
			cityCodeColumn.AllowDBNull = true;
			
			// Balance is a required decimal here, matching the Currency parameter used by Insert
			// and Update.
			DataColumn balanceColumn = dataTable.Columns.Add("Balance", typeof(Decimal));
			balanceColumn.AllowDBNull = false;
			
			DataColumn proportionColumn = dataTable.Columns.Add("Proportion", typeof(Single));
			proportionColumn.AllowDBNull = true;
			
			DataColumn accountBankColumn = dataTable.Columns.Add("AccountBank", typeof(String));
			accountBankColumn.AllowDBNull = true;
			
			DataColumn accountNumberColumn = dataTable.Columns.Add("AccountNumber", typeof(String));
			accountNumberColumn.AllowDBNull = true;
			
			DataColumn markColumn = dataTable.Columns.Add("Mark", typeof(Int32));
			markColumn.AllowDBNull = false;
			
			DataColumn loginTimesColumn = dataTable.Columns.Add("LoginTimes", typeof(Int32));
			loginTimesColumn.AllowDBNull = false;
			
			DataColumn lastLoginIpAddressColumn = dataTable.Columns.Add("LastLoginIpAddress", typeof(String));
			lastLoginIpAddressColumn.AllowDBNull = true;
			
			DataColumn lastLoginDateTimeColumn = dataTable.Columns.Add("LastLoginDateTime", typeof(DateTime));
			lastLoginDateTimeColumn.AllowDBNull = false;
			
			// LoginState is held as a byte, matching the Byte parameter used elsewhere.
			DataColumn loginStateColumn = dataTable.Columns.Add("LoginState", typeof(byte));
			loginStateColumn.AllowDBNull = false;
			
			DataColumn authenticationColumn = dataTable.Columns.Add("Authentication", typeof(Boolean));
			authenticationColumn.AllowDBNull = false;
			
			DataColumn enabledColumn = dataTable.Columns.Add("Enabled", typeof(Boolean));
			enabledColumn.AllowDBNull = false;
			
			DataColumn lastUpdatedTimeColumn = dataTable.Columns.Add("LastUpdatedTime", typeof(DateTime));
			lastUpdatedTimeColumn.AllowDBNull = true;
			
			DataColumn createDatetimeColumn = dataTable.Columns.Add("CreateDatetime", typeof(DateTime));
			createDatetimeColumn.AllowDBNull = true;
			
			// Mappings are by column name on both sides, so the order of the DataTable columns
			// does not have to match the table.
			bulkCopy.ColumnMappings.Add("UserID", "UserID" );
			bulkCopy.ColumnMappings.Add("UserType", "UserType" );
			bulkCopy.ColumnMappings.Add("UserName", "UserName" );
			bulkCopy.ColumnMappings.Add("ServiceNumber", "ServiceNumber" );
			bulkCopy.ColumnMappings.Add("ActualName", "ActualName" );
			bulkCopy.ColumnMappings.Add("NickName", "NickName" );
			bulkCopy.ColumnMappings.Add("Gender", "Gender" );
			bulkCopy.ColumnMappings.Add("Password", "Password" );
			bulkCopy.ColumnMappings.Add("PasswordSalt", "PasswordSalt" );
			bulkCopy.ColumnMappings.Add("SecurityQuestion", "SecurityQuestion" );
			bulkCopy.ColumnMappings.Add("SecurityAnswer", "SecurityAnswer" );
			bulkCopy.ColumnMappings.Add("SecurityCode", "SecurityCode" );
			bulkCopy.ColumnMappings.Add("SecurityCodeValid", "SecurityCodeValid" );
			bulkCopy.ColumnMappings.Add("Email", "Email" );
			bulkCopy.ColumnMappings.Add("Mobile", "Mobile" );
			bulkCopy.ColumnMappings.Add("Phone", "Phone" );
			bulkCopy.ColumnMappings.Add("HomePage", "HomePage" );
			bulkCopy.ColumnMappings.Add("Address", "Address" );
			bulkCopy.ColumnMappings.Add("PostCode", "PostCode" );
			bulkCopy.ColumnMappings.Add("CityCode", "CityCode" );
			bulkCopy.ColumnMappings.Add("Balance", "Balance" );
			bulkCopy.ColumnMappings.Add("Proportion", "Proportion" );
			bulkCopy.ColumnMappings.Add("AccountBank", "AccountBank" );
			bulkCopy.ColumnMappings.Add("AccountNumber", "AccountNumber" );
			bulkCopy.ColumnMappings.Add("Mark", "Mark" );
			bulkCopy.ColumnMappings.Add("LoginTimes", "LoginTimes" );
			bulkCopy.ColumnMappings.Add("LastLoginIpAddress", "LastLoginIpAddress" );
			bulkCopy.ColumnMappings.Add("LastLoginDateTime", "LastLoginDateTime" );
			bulkCopy.ColumnMappings.Add("LoginState", "LoginState" );
			bulkCopy.ColumnMappings.Add("Authentication", "Authentication" );
			bulkCopy.ColumnMappings.Add("Enabled", "Enabled" );
			bulkCopy.ColumnMappings.Add("LastUpdatedTime", "LastUpdatedTime" );
			bulkCopy.ColumnMappings.Add("CreateDatetime", "CreateDatetime" );
			
			// Only entities in the Added state are copied; Unchanged, Modified or Deleted entities
			// in the list are skipped.
			foreach (User entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
					continue;
				
				// NewRow gives a row with the table's schema; it joins the table only when
				// Rows.Add is called.
				DataRow row = dataTable.NewRow();
				
				row["UserID"] = entity.UserID;
				row["UserType"] = entity.UserType;
				row["UserName"] = entity.UserName;
				row["ServiceNumber"] = entity.ServiceNumber;
				row["ActualName"] = entity.ActualName;
				row["NickName"] = entity.NickName;
				// Nullable properties become DBNull when empty; the other properties are assigned
				// directly.
				row["Gender"] = (entity.Gender == null) ? DBNull.Value : (object) entity.Gender;
				row["Password"] = entity.Password;
				row["PasswordSalt"] = entity.PasswordSalt;
				row["SecurityQuestion"] = entity.SecurityQuestion;
				row["SecurityAnswer"] = entity.SecurityAnswer;
				row["SecurityCode"] = entity.SecurityCode;
				row["SecurityCodeValid"] = (entity.SecurityCodeValid == null) ? DBNull.Value : (object) entity.SecurityCodeValid;
				row["Email"] = entity.Email;
				row["Mobile"] = entity.Mobile;
				row["Phone"] = entity.Phone;
				row["HomePage"] = entity.HomePage;
				row["Address"] = entity.Address;
				row["PostCode"] = entity.PostCode;
				row["CityCode"] = entity.CityCode;
				row["Balance"] = entity.Balance;
				row["Proportion"] = (entity.Proportion == null) ? DBNull.Value : (object) entity.Proportion;
				row["AccountBank"] = entity.AccountBank;
				row["AccountNumber"] = entity.AccountNumber;
				row["Mark"] = entity.Mark;
				row["LoginTimes"] = entity.LoginTimes;
				row["LastLoginIpAddress"] = entity.LastLoginIpAddress;
				row["LastLoginDateTime"] = entity.LastLoginDateTime;
				row["LoginState"] = entity.LoginState;
				row["Authentication"] = entity.Authentication;
				row["Enabled"] = entity.Enabled;
				row["LastUpdatedTime"] = (entity.LastUpdatedTime == null) ? DBNull.Value : (object) entity.LastUpdatedTime;
				row["CreateDatetime"] = (entity.CreateDatetime == null) ? DBNull.Value : (object) entity.CreateDatetime;
				
				// Adding the row is where the DataTable checks column constraints such as
				// AllowDBNull for that row.
				dataTable.Rows.Add(row);
			}
			
			try
			{
				// All collected rows go to the server in one WriteToServer call; with no Added
				// entities the table is empty and nothing is written.
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				// Close runs whether or not the write succeeded, releasing the bulk copy and any
				// connection it opened itself.
				bulkCopy.Close();
			}
			
			// This loop runs only after a successful write, so if the copy throws, every entity
			// keeps its Added state.
			foreach (User entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
					continue;
				// AcceptChanges marks each copied entity as saved; no generated values are read
				// back from the server.
				entity.AcceptChanges();
			}
		}
		#endregion
		
		#region Insert Methods
		
		/// <summary>
		///   Inserts a Zennelix.Entities.User object into a datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Zennelix.Entities.User object to be inserted.</param>
		/// <returns></returns>
		/// <remarks>
		///   After you insert the object into the datasource, the <see cref="IEntity"/> object that has been passed as a parameter 
		///   to this <see cref="Insert(TransactionManager, IEntity)"/> method will be updated.
		/// </remarks>
		public override bool Insert(TransactionManager transactionManager, Zennelix.Entities.User entity)
		{
			// Sends one User to dbo.User_Insert and copies the generated key back onto the entity.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper =  StoredProcedureProvider.GetCommandWrapper(database, "dbo.User_Insert", _useStoredProcedure);
			
			// @UserID is an output parameter of 4 bytes; the entity's current UserID is not sent,
			// and the value comes back from the procedure.
			database.AddOutParameter(commandWrapper, "@UserID", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@UserType", DbType.Int32, entity.UserType);
			database.AddInParameter(commandWrapper, "@UserName", DbType.AnsiString, entity.UserName);
			database.AddInParameter(commandWrapper, "@ServiceNumber", DbType.AnsiString, entity.ServiceNumber);
			database.AddInParameter(commandWrapper, "@ActualName", DbType.AnsiString, entity.ActualName);
			database.AddInParameter(commandWrapper, "@NickName", DbType.AnsiString, entity.NickName);
			// Nullable properties are sent as DBNull when empty so the column is stored as NULL.
			database.AddInParameter(commandWrapper, "@Gender", DbType.Boolean, (entity.Gender == null) ? DBNull.Value : (object) entity.Gender);
			database.AddInParameter(commandWrapper, "@Password", DbType.AnsiString, entity.Password);
			database.AddInParameter(commandWrapper, "@PasswordSalt", DbType.AnsiString, entity.PasswordSalt);
			database.AddInParameter(commandWrapper, "@SecurityQuestion", DbType.AnsiString, entity.SecurityQuestion);
			database.AddInParameter(commandWrapper, "@SecurityAnswer", DbType.AnsiString, entity.SecurityAnswer);
			database.AddInParameter(commandWrapper, "@SecurityCode", DbType.AnsiString, entity.SecurityCode);
			database.AddInParameter(commandWrapper, "@SecurityCodeValid", DbType.Boolean, (entity.SecurityCodeValid == null) ? DBNull.Value : (object) entity.SecurityCodeValid);
			database.AddInParameter(commandWrapper, "@Email", DbType.AnsiString, entity.Email);
			database.AddInParameter(commandWrapper, "@Mobile", DbType.AnsiString, entity.Mobile);
			database.AddInParameter(commandWrapper, "@Phone", DbType.AnsiString, entity.Phone);
			database.AddInParameter(commandWrapper, "@HomePage", DbType.AnsiString, entity.HomePage);
			database.AddInParameter(commandWrapper, "@Address", DbType.AnsiString, entity.Address);
			database.AddInParameter(commandWrapper, "@PostCode", DbType.AnsiString, entity.PostCode);
			database.AddInParameter(commandWrapper, "@CityCode", DbType.AnsiString, entity.CityCode);
			database.AddInParameter(commandWrapper, "@Balance", DbType.Currency, entity.Balance);
			database.AddInParameter(commandWrapper, "@Proportion", DbType.Single, (entity.Proportion == null) ? DBNull.Value : (object) entity.Proportion);
			database.AddInParameter(commandWrapper, "@AccountBank", DbType.AnsiString, entity.AccountBank);
			database.AddInParameter(commandWrapper, "@AccountNumber", DbType.AnsiString, entity.AccountNumber);
			database.AddInParameter(commandWrapper, "@Mark", DbType.Int32, entity.Mark);
			database.AddInParameter(commandWrapper, "@LoginTimes", DbType.Int32, entity.LoginTimes);
			database.AddInParameter(commandWrapper, "@LastLoginIpAddress", DbType.AnsiString, entity.LastLoginIpAddress);
			// LastLoginDateTime is sent directly, without a null check, as the column is required.
			database.AddInParameter(commandWrapper, "@LastLoginDateTime", DbType.DateTime, entity.LastLoginDateTime);
			database.AddInParameter(commandWrapper, "@LoginState", DbType.Byte, entity.LoginState);
			database.AddInParameter(commandWrapper, "@Authentication", DbType.Boolean, entity.Authentication);
			database.AddInParameter(commandWrapper, "@Enabled", DbType.Boolean, entity.Enabled);
			database.AddInParameter(commandWrapper, "@LastUpdatedTime", DbType.DateTime, (entity.LastUpdatedTime == null) ? DBNull.Value : (object) entity.LastUpdatedTime);
			database.AddInParameter(commandWrapper, "@CreateDatetime", DbType.DateTime, (entity.CreateDatetime == null) ? DBNull.Value : (object) entity.CreateDatetime);
			
			int results = 0;
			
            // The entity itself is passed with the event so handlers can see or check it before
            // the insert runs.
            OnDataRequesting( new CommandEventArgs(commandWrapper, "Insert", entity) );
			if ( transactionManager != null )
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// The output value is read only after execution; if the procedure leaves it as DBNull,
			// the cast to Int32 throws.
			entity.UserID = (System.Int32) database.GetParameterValue(commandWrapper, "@UserID");
			// AcceptChanges runs before OnDataRequested, so handlers already see the entity in its
			// saved state with its new key.
			entity.AcceptChanges();
			
            OnDataRequested( new CommandEventArgs(commandWrapper, "Insert", entity) );
			// A row count of 1, or -1 when counts are suppressed, gives true; 0 gives false.
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Update Methods
			
		/// <summary>
		///   Updates an existing row in the User table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Zennelix.Entities.User object to be updated.</param>
		/// <returns>Returns true if operation suceeded, otherwise false.</returns>
		/// <remarks>
		///   The underlying stored procedure should throw a concurrency exception if optimistic concurrency is enabled. 
		///   Catch the exception to take action, probably show the user an optimistic concurrency message. 
		/// </remarks>
		public override bool Update(TransactionManager transactionManager, Zennelix.Entities.User entity)
		{
			// Writes every column of the entity to the row matched by its key, using
			// dbo.User_Update.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper =  StoredProcedureProvider.GetCommandWrapper(database, "dbo.User_Update", _useStoredProcedure);
			
			// The key selects the row; every other column value is sent as well, so the whole row
			// is overwritten rather than only changed fields.
			database.AddInParameter(commandWrapper, "@UserID", DbType.Int32, entity.UserID);
			database.AddInParameter(commandWrapper, "@UserType", DbType.Int32, entity.UserType);
			database.AddInParameter(commandWrapper, "@UserName", DbType.AnsiString, entity.UserName);
			database.AddInParameter(commandWrapper, "@ServiceNumber", DbType.AnsiString, entity.ServiceNumber);
			database.AddInParameter(commandWrapper, "@ActualName", DbType.AnsiString, entity.ActualName);
			database.AddInParameter(commandWrapper, "@NickName", DbType.AnsiString, entity.NickName);
			database.AddInParameter(commandWrapper, "@Gender", DbType.Boolean, (entity.Gender == null) ? DBNull.Value : (object) entity.Gender);
			database.AddInParameter(commandWrapper, "@Password", DbType.AnsiString, entity.Password);
			database.AddInParameter(commandWrapper, "@PasswordSalt", DbType.AnsiString, entity.PasswordSalt);
			database.AddInParameter(commandWrapper, "@SecurityQuestion", DbType.AnsiString, entity.SecurityQuestion);
			database.AddInParameter(commandWrapper, "@SecurityAnswer", DbType.AnsiString, entity.SecurityAnswer);
			database.AddInParameter(commandWrapper, "@SecurityCode", DbType.AnsiString, entity.SecurityCode);
			database.AddInParameter(commandWrapper, "@SecurityCodeValid", DbType.Boolean, (entity.SecurityCodeValid == null) ? DBNull.Value : (object) entity.SecurityCodeValid);
			database.AddInParameter(commandWrapper, "@Email", DbType.AnsiString, entity.Email);
			database.AddInParameter(commandWrapper, "@Mobile", DbType.AnsiString, entity.Mobile);
			database.AddInParameter(commandWrapper, "@Phone", DbType.AnsiString, entity.Phone);
			database.AddInParameter(commandWrapper, "@HomePage", DbType.AnsiString, entity.HomePage);
			database.AddInParameter(commandWrapper, "@Address", DbType.AnsiString, entity.Address);
			database.AddInParameter(commandWrapper, "@PostCode", DbType.AnsiString, entity.PostCode);
			database.AddInParameter(commandWrapper, "@CityCode", DbType.AnsiString, entity.CityCode);
			database.AddInParameter(commandWrapper, "@Balance", DbType.Currency, entity.Balance);
			database.AddInParameter(commandWrapper, "@Proportion", DbType.Single, (entity.Proportion == null) ? DBNull.Value : (object) entity.Proportion);
			database.AddInParameter(commandWrapper, "@AccountBank", DbType.AnsiString, entity.AccountBank);
			database.AddInParameter(commandWrapper, "@AccountNumber", DbType.AnsiString, entity.AccountNumber);
			database.AddInParameter(commandWrapper, "@Mark", DbType.Int32, entity.Mark);
			database.AddInParameter(commandWrapper, "@LoginTimes", DbType.Int32, entity.LoginTimes);
			database.AddInParameter(commandWrapper, "@LastLoginIpAddress", DbType.AnsiString, entity.LastLoginIpAddress);
			database.AddInParameter(commandWrapper, "@LastLoginDateTime", DbType.DateTime, entity.LastLoginDateTime);
			database.AddInParameter(commandWrapper, "@LoginState", DbType.Byte, entity.LoginState);
			database.AddInParameter(commandWrapper, "@Authentication", DbType.Boolean, entity.Authentication);
			database.AddInParameter(commandWrapper, "@Enabled", DbType.Boolean, entity.Enabled);
			database.AddInParameter(commandWrapper, "@LastUpdatedTime", DbType.DateTime, (entity.LastUpdatedTime == null) ? DBNull.Value : (object) entity.LastUpdatedTime);
			database.AddInParameter(commandWrapper, "@CreateDatetime", DbType.DateTime, (entity.CreateDatetime == null) ? DBNull.Value : (object) entity.CreateDatetime);
			
			int results = 0;
			
            // The entity is passed with the event before execution so handlers can inspect or
            // change its values.
            OnDataRequesting( new CommandEventArgs(commandWrapper, "Update", entity) );
			if ( transactionManager != null )
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The tracked instance for this entity's key is dropped after the write, whatever the
			// row count.
			if ( DataRepository.Provider.EnableEntityTracking )
			{
				Zennelix.Entities.EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// The entity is marked unchanged even when the count is 0; the false return is the
			// only sign that no row matched.
			entity.AcceptChanges();
			
            OnDataRequested( new CommandEventArgs(commandWrapper, "Update", entity) );
			
			// Any non-zero count converts to true; an exception from execution skips this return,
			// the tracking step and AcceptChanges.
			return Convert.ToBoolean(results);		
		}
		
		#endregion
		

	}
}
