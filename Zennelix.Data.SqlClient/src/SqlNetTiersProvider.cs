/*
 * Reads this SQL provider's settings from provider configuration, then hands out per-entity SQL
 * providers and runs ad hoc commands through Enterprise Library database classes. Initialize must
 * run first. It stores the connection string, the stored-procedure flag and the provider invariant
 * name, and each entity provider constructor and each non-transactional Execute call reads those
 * fields. Each entity property builds its provider once, under a static lock shared by all of
 * them, and keeps it; the matching typed Sql... property casts that same instance. Execute
 * overloads come in pairs: without a TransactionManager they build a fresh SqlDatabase, and with
 * one they run inside its transaction.
 */
#region using

using System;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Data;
using System.Data.Common;
using System.Xml.XPath;
using EntLib = Microsoft.Practices.EnterpriseLibrary.Data;
using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Data.Bases;

#endregion

namespace Zennelix.Data.SqlClient
{
	/// <summary>
	/// SqlProvider implementation of <see cref="NetTiersProvider"/>.
	/// Inherits from <see cref="Zennelix.Data.Bases.NetTiersProvider"/> and adds nettiers sql provider
	///	specific behaviors.
	/// </summary>
	public sealed class SqlNetTiersProvider : NetTiersProvider
	{
		/// <summary>
		/// Static, so a single lock object serves all fifteen lazy provider properties across every
		/// SqlNetTiersProvider instance; while one entity provider is being built, the creation of
		/// any other waits.
		/// </summary>
		private static object syncRoot = new object();

		/// <summary>
		/// Set only by Initialize, which falls back to "/" when the configuration gives no
		/// applicationName.
		/// </summary>
		private string _applicationName;
		private string _connectionString;
		/// <summary>
		/// Parsed from the required useStoredProcedure setting and handed to every entity provider
		/// when it is created.
		/// </summary>
		private bool _useStoredProcedure;
		/// <summary>
		/// Required setting; Initialize throws ProviderException if it is missing or empty.
		/// </summary>
		private string _providerInvariantName;

		/// <summary>
		/// Each inner provider stays null until its property is first read; after that the same
		/// instance is returned for the life of this object.
		/// </summary>
		private SqlServiceRankCategoryProvider innerSqlServiceRankCategoryProvider;
		private SqlServiceRankProvider innerSqlServiceRankProvider;
		private SqlServiceEvaluationProvider innerSqlServiceEvaluationProvider;
		private SqlSystemAdminProvider innerSqlSystemAdminProvider;
		private SqlUserTypeProvider innerSqlUserTypeProvider;
		private SqlUserProvider innerSqlUserProvider;
		private SqlSystemSettingsProvider innerSqlSystemSettingsProvider;
		private SqlServiceCategoryProvider innerSqlServiceCategoryProvider;
		private SqlIUserProvider innerSqlIUserProvider;
		private SqlChargeHistoryProvider innerSqlChargeHistoryProvider;
		private SqlCallHistoryProvider innerSqlCallHistoryProvider;
		private SqlNewsProvider innerSqlNewsProvider;
		private SqlServiceProvider innerSqlServiceProvider;
		private SqlPaymentHistoryProvider innerSqlPaymentHistoryProvider;
		private SqlNewsTypeProvider innerSqlNewsTypeProvider;
		///<summary>
		/// Initializes a new instance of the <see cref="SqlNetTiersProvider"/> class.
		///</summary>
		public SqlNetTiersProvider(){}
		
		/// <summary>
		///  Initializes the provider.
		/// </summary>
		/// <param name="name">The friendly name of the provider.</param>
		/// <param name="config">A collection of the name/value pairs representing the provider-specific attributes specified in the configuration for this provider.</param>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="ProviderException"></exception>
		public override void Initialize(string name, NameValueCollection config)
		{
			#region Init Arguments
			
			// Checked before anything else because every later step reads from config.
			if(config == null)
				throw new ArgumentNullException("config");
			
			// A null or empty name is replaced by the class name before it reaches the base
			// initializer.
			if(String.IsNullOrEmpty(name))
				name = "SqlNetTiersProvider";
			
			if(string.IsNullOrEmpty(config["description"])) 
			{
				// Remove comes before Add because NameValueCollection.Add appends to an existing
				// key. An empty "description" entry would otherwise remain as an extra value under
				// the same key.
				config.Remove("description");
				config.Add("description", "NetTiers Sql provider");
			}
			
			// Initialize the abstract base class.
			base.Initialize(name, config);
			
			
			// From here on, each setting this class consumes is removed from config after it is
			// read, so only keys it does not recognise stay in the collection.
			_applicationName = config["applicationName"];
			if(String.IsNullOrEmpty(_applicationName))
				_applicationName = "/";
			config.Remove("applicationName");
			

			

			// Required. A missing or empty value raises ProviderException, naming the setting.
			string temp_UseStoredProcedure = config["useStoredProcedure"];
			
			if (String.IsNullOrEmpty( temp_UseStoredProcedure ))
				throw new ProviderException("Empty or missing useStoredProcedure");
				
			// Convert.ToBoolean accepts "true" or "false" in any letter case. Other text, such as
			// "yes" or "1", throws FormatException rather than ProviderException.
			_useStoredProcedure = Convert.ToBoolean( config["useStoredProcedure"] );
			config.Remove("useStoredProcedure");
			#endregion
			
			// A connectionString given directly takes precedence. Both connection keys are removed
			// whichever one ends up being used.
			_connectionString = config["connectionString"];
			config.Remove("connectionString");
			
			string connectionStringName = config["connectionStringName"];
			config.Remove("connectionStringName");
			
			// The named lookup is used only when no direct string was given. Example:
			// connectionString="" and connectionStringName="Main" reads
			// DataRepository.ConnectionStrings["Main"].
			if(String.IsNullOrEmpty(_connectionString))
			{
				if(String.IsNullOrEmpty(connectionStringName))
					throw new ProviderException("Empty or missing connectionStringName");
				
				// An unknown name yields null here, which is reported as a missing connection
				// string instead of causing a NullReferenceException on the next line.
				if(DataRepository.ConnectionStrings[connectionStringName] == null)
					throw new ProviderException("Missing connection string");
					
				_connectionString = DataRepository.ConnectionStrings[connectionStringName].ConnectionString;
			}	
			
			// Catches a named entry that exists but whose ConnectionString is empty.
			if(String.IsNullOrEmpty(_connectionString))
				throw new ProviderException("Empty connection string");
				
			// Checked after the connection string, so when both are wrong the connection-string
			// error is the one raised.
			_providerInvariantName = config["providerInvariantName"];
			if (String.IsNullOrEmpty(_providerInvariantName))
				throw new System.Configuration.Provider.ProviderException("Empty or missing providerInvariantName");
			config.Remove("providerInvariantName");
		}
		
		
		/// <summary>
		/// Creates the TransactionManager that will be associated with the providers Datasources.
		/// </summary>
		/// <returns>A new TransactionManager instance.</returns>
		public override TransactionManager CreateTransaction()
		{		
				// Each call returns a new TransactionManager on the stored connection string.
				// Before Initialize that string is null.
				return new TransactionManager(_connectionString);
		}
		
		#region Properties
	
		/// <summary>
		/// Setting this changes only providers created afterwards. An entity provider already built
		/// keeps the value it was given at construction.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		/// <summary>
		/// Gets or sets the connectionString for the provider.
		/// </summary>
		public string ConnectionString
		{
			// The Execute methods read this field on every call, so a new value applies to them at
			// once. Entity providers already created keep the string they were built with.
			get{ return _connectionString; }
			set{ _connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets the providerInvariantName for the provider (typically the .Net connection type used by the provider).
		/// </summary>
		public string ProviderInvariantName
		{
			// Like the other settings, a new value reaches only entity providers created after the
			// change.
			get{ return _providerInvariantName; }
			set{ _providerInvariantName = value; }
		}

		
		/// <summary>
		/// Gets a value indicating whether transactions are supported.
		/// </summary>
		public override bool IsTransactionSupported {
			get {
				
					// Always true, whatever the configuration.
					return true;				
			}
		}
		#endregion
		
		#region ServiceRankCategoryProvider

		/// <summary>
		/// Gets the current ServiceRankCategoryProviderBase instance.
		/// </summary>
		public override Zennelix.Data.Bases.ServiceRankCategoryProviderBase ServiceRankCategoryProvider
		{
			// Double-checked creation. The outer null test skips the lock on every read after the
			// first. The inner test stops two threads that both saw null from each building an
			// instance.
			get
			{
				if (innerSqlServiceRankCategoryProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlServiceRankCategoryProvider == null)
						{
							// The three settings are captured at this moment. Later changes
							// through the public setters do not reach this instance.
							innerSqlServiceRankCategoryProvider = new Zennelix.Data.SqlClient.SqlServiceRankCategoryProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}
					}
				}

				return innerSqlServiceRankCategoryProvider;
			}
		}

		/// <summary>
		/// Gets the current ServiceRankCategoryProviderBase instance.
		/// </summary>
		public SqlServiceRankCategoryProvider SqlServiceRankCategoryProvider
		{
			// The overriding getter only ever stores a SqlServiceRankCategoryProvider, so this
			// cast returns that same lazily created instance.
			get { return ServiceRankCategoryProvider as SqlServiceRankCategoryProvider; }
		}
		
		#endregion
		
		#region ServiceRankProvider

		/// <summary>
		/// Gets the current ServiceRankProviderBase instance.
		/// </summary>
		public override Zennelix.Data.Bases.ServiceRankProviderBase ServiceRankProvider
		{
			// Built once under syncRoot, like the service-rank-category provider, and kept
			// afterwards.
			get
			{
				if (innerSqlServiceRankProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlServiceRankProvider == null)
						{
							innerSqlServiceRankProvider = new Zennelix.Data.SqlClient.SqlServiceRankProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}
					}
				}

				return innerSqlServiceRankProvider;
			}
		}

		/// <summary>
		/// Gets the current ServiceRankProviderBase instance.
		/// </summary>
		public SqlServiceRankProvider SqlServiceRankProvider
		{
			// Same cached instance as ServiceRankProvider, seen through its SQL type.
			get { return ServiceRankProvider as SqlServiceRankProvider; }
		}
		
		#endregion
		
		#region ServiceEvaluationProvider

		/// <summary>
		/// Gets the current ServiceEvaluationProviderBase instance.
		/// </summary>
		public override Zennelix.Data.Bases.ServiceEvaluationProviderBase ServiceEvaluationProvider
		{
			// Same double-checked creation; the first read after Initialize fixes the settings
			// this provider keeps.
			get
			{
				if (innerSqlServiceEvaluationProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlServiceEvaluationProvider == null)
						{
							innerSqlServiceEvaluationProvider = new Zennelix.Data.SqlClient.SqlServiceEvaluationProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}
					}
				}

				return innerSqlServiceEvaluationProvider;
			}
		}

		/// <summary>
		/// Gets the current ServiceEvaluationProviderBase instance.
		/// </summary>
		public SqlServiceEvaluationProvider SqlServiceEvaluationProvider
		{
			// Returns the cached instance, creating it through ServiceEvaluationProvider if
			// needed.
			get { return ServiceEvaluationProvider as SqlServiceEvaluationProvider; }
		}
		
		#endregion
		
		#region SystemAdminProvider

		/// <summary>
		/// Gets the current SystemAdminProviderBase instance.
		/// </summary>
		public override Zennelix.Data.Bases.SystemAdminProviderBase SystemAdminProvider
		{
			// Once-only creation under the shared static lock.
			get
			{
				if (innerSqlSystemAdminProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlSystemAdminProvider == null)
						{
							innerSqlSystemAdminProvider = new Zennelix.Data.SqlClient.SqlSystemAdminProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}
					}
				}

				return innerSqlSystemAdminProvider;
			}
		}

		/// <summary>
		/// Gets the current SystemAdminProviderBase instance.
		/// </summary>
		public SqlSystemAdminProvider SqlSystemAdminProvider
		{
			// Same cached instance as SystemAdminProvider, typed as the SQL class.
			get { return SystemAdminProvider as SqlSystemAdminProvider; }
		}
		
		#endregion
		
		#region UserTypeProvider

		/// <summary>
		/// Gets the current UserTypeProviderBase instance.
		/// </summary>
		public override Zennelix.Data.Bases.UserTypeProviderBase UserTypeProvider
		{
			// Lazily built with the connection string, stored-procedure flag and invariant name
			// current at that time.
			get
			{
				if (innerSqlUserTypeProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlUserTypeProvider == null)
						{
							innerSqlUserTypeProvider = new Zennelix.Data.SqlClient.SqlUserTypeProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}
					}
				}

				return innerSqlUserTypeProvider;
			}
		}

		/// <summary>
		/// Gets the current UserTypeProviderBase instance.
		/// </summary>
		public SqlUserTypeProvider SqlUserTypeProvider
		{
			// Casts the instance held by UserTypeProvider; the cast succeeds because only this
			// type is ever stored.
			get { return UserTypeProvider as SqlUserTypeProvider; }
		}
		
		#endregion
		
		#region UserProvider

		/// <summary>
		/// Gets the current UserProviderBase instance.
		/// </summary>
		public override Zennelix.Data.Bases.UserProviderBase UserProvider
		{
			// Same double-checked creation as the other entity properties.
			get
			{
				if (innerSqlUserProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlUserProvider == null)
						{
							innerSqlUserProvider = new Zennelix.Data.SqlClient.SqlUserProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}
					}
				}

				return innerSqlUserProvider;
			}
		}

		/// <summary>
		/// Gets the current UserProviderBase instance.
		/// </summary>
		public SqlUserProvider SqlUserProvider
		{
			// Returns the UserProvider instance typed as SqlUserProvider.
			get { return UserProvider as SqlUserProvider; }
		}
		
		#endregion
		
		#region SystemSettingsProvider

		/// <summary>
		/// Gets the current SystemSettingsProviderBase instance.
		/// </summary>
		public override Zennelix.Data.Bases.SystemSettingsProviderBase SystemSettingsProvider
		{
			// Built once on first read, then returned unchanged.
			get
			{
				if (innerSqlSystemSettingsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlSystemSettingsProvider == null)
						{
							innerSqlSystemSettingsProvider = new Zennelix.Data.SqlClient.SqlSystemSettingsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}
					}
				}

				return innerSqlSystemSettingsProvider;
			}
		}

		/// <summary>
		/// Gets the current SystemSettingsProviderBase instance.
		/// </summary>
		public SqlSystemSettingsProvider SqlSystemSettingsProvider
		{
			// Same cached instance as SystemSettingsProvider.
			get { return SystemSettingsProvider as SqlSystemSettingsProvider; }
		}
		
		#endregion
		
		#region ServiceCategoryProvider

		/// <summary>
		/// Gets the current ServiceCategoryProviderBase instance.
		/// </summary>
		public override Zennelix.Data.Bases.ServiceCategoryProviderBase ServiceCategoryProvider
		{
			// Once-only creation under syncRoot; creating it waits on any other entity provider
			// being built at the same moment.
			get
			{
				if (innerSqlServiceCategoryProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlServiceCategoryProvider == null)
						{
							innerSqlServiceCategoryProvider = new Zennelix.Data.SqlClient.SqlServiceCategoryProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}
					}
				}

				return innerSqlServiceCategoryProvider;
			}
		}

		/// <summary>
		/// Gets the current ServiceCategoryProviderBase instance.
		/// </summary>
		public SqlServiceCategoryProvider SqlServiceCategoryProvider
		{
			// Typed view of the instance held by ServiceCategoryProvider.
			get { return ServiceCategoryProvider as SqlServiceCategoryProvider; }
		}
		
		#endregion
		
		#region IUserProvider

		/// <summary>
		/// Gets the current IUserProviderBase instance.
		/// </summary>
		public override Zennelix.Data.Bases.IUserProviderBase IUserProvider
		{
			// Same double-checked creation, using the settings current at first access.
			get
			{
				if (innerSqlIUserProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlIUserProvider == null)
						{
							innerSqlIUserProvider = new Zennelix.Data.SqlClient.SqlIUserProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}
					}
				}

				return innerSqlIUserProvider;
			}
		}

		/// <summary>
		/// Gets the current IUserProviderBase instance.
		/// </summary>
		public SqlIUserProvider SqlIUserProvider
		{
			// Returns the IUserProvider instance typed as SqlIUserProvider.
			get { return IUserProvider as SqlIUserProvider; }
		}
		
		#endregion
		
		#region ChargeHistoryProvider

		/// <summary>
		/// Gets the current ChargeHistoryProviderBase instance.
		/// </summary>
		public override Zennelix.Data.Bases.ChargeHistoryProviderBase ChargeHistoryProvider
		{
			// Built once on first read, then reused.
			get
			{
				if (innerSqlChargeHistoryProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlChargeHistoryProvider == null)
						{
							innerSqlChargeHistoryProvider = new Zennelix.Data.SqlClient.SqlChargeHistoryProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}
					}
				}

				return innerSqlChargeHistoryProvider;
			}
		}

		/// <summary>
		/// Gets the current ChargeHistoryProviderBase instance.
		/// </summary>
		public SqlChargeHistoryProvider SqlChargeHistoryProvider
		{
			// Same cached instance as ChargeHistoryProvider.
			get { return ChargeHistoryProvider as SqlChargeHistoryProvider; }
		}
		
		#endregion
		
		#region CallHistoryProvider

		/// <summary>
		/// Gets the current CallHistoryProviderBase instance.
		/// </summary>
		public override Zennelix.Data.Bases.CallHistoryProviderBase CallHistoryProvider
		{
			// Lazily built under the shared lock, like the other entity providers.
			get
			{
				if (innerSqlCallHistoryProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlCallHistoryProvider == null)
						{
							innerSqlCallHistoryProvider = new Zennelix.Data.SqlClient.SqlCallHistoryProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}
					}
				}

				return innerSqlCallHistoryProvider;
			}
		}

		/// <summary>
		/// Gets the current CallHistoryProviderBase instance.
		/// </summary>
		public SqlCallHistoryProvider SqlCallHistoryProvider
		{
			// Typed view of the instance held by CallHistoryProvider.
			get { return CallHistoryProvider as SqlCallHistoryProvider; }
		}
		
		#endregion
		
		#region NewsProvider

		/// <summary>
		/// Gets the current NewsProviderBase instance.
		/// </summary>
		public override Zennelix.Data.Bases.NewsProviderBase NewsProvider
		{
			// Same double-checked creation; the instance is never replaced afterwards.
			get
			{
				if (innerSqlNewsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlNewsProvider == null)
						{
							innerSqlNewsProvider = new Zennelix.Data.SqlClient.SqlNewsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}
					}
				}

				return innerSqlNewsProvider;
			}
		}

		/// <summary>
		/// Gets the current NewsProviderBase instance.
		/// </summary>
		public SqlNewsProvider SqlNewsProvider
		{
			// Returns the NewsProvider instance typed as SqlNewsProvider.
			get { return NewsProvider as SqlNewsProvider; }
		}
		
		#endregion
		
		#region ServiceProvider

		/// <summary>
		/// Gets the current ServiceProviderBase instance.
		/// </summary>
		public override Zennelix.Data.Bases.ServiceProviderBase ServiceProvider
		{
			// Built on first read with the settings current at that time.
			get
			{
				if (innerSqlServiceProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlServiceProvider == null)
						{
							innerSqlServiceProvider = new Zennelix.Data.SqlClient.SqlServiceProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}
					}
				}

				return innerSqlServiceProvider;
			}
		}

		/// <summary>
		/// Gets the current ServiceProviderBase instance.
		/// </summary>
		public SqlServiceProvider SqlServiceProvider
		{
			// Same cached instance as ServiceProvider.
			get { return ServiceProvider as SqlServiceProvider; }
		}
		
		#endregion
		
		#region PaymentHistoryProvider

		/// <summary>
		/// Gets the current PaymentHistoryProviderBase instance.
		/// </summary>
		public override Zennelix.Data.Bases.PaymentHistoryProviderBase PaymentHistoryProvider
		{
			// Once-only creation under syncRoot.
			get
			{
				if (innerSqlPaymentHistoryProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlPaymentHistoryProvider == null)
						{
							innerSqlPaymentHistoryProvider = new Zennelix.Data.SqlClient.SqlPaymentHistoryProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}
					}
				}

				return innerSqlPaymentHistoryProvider;
			}
		}

		/// <summary>
		/// Gets the current PaymentHistoryProviderBase instance.
		/// </summary>
		public SqlPaymentHistoryProvider SqlPaymentHistoryProvider
		{
			// Typed view of the instance held by PaymentHistoryProvider.
			get { return PaymentHistoryProvider as SqlPaymentHistoryProvider; }
		}
		
		#endregion
		
		#region NewsTypeProvider

		/// <summary>
		/// Gets the current NewsTypeProviderBase instance.
		/// </summary>
		public override Zennelix.Data.Bases.NewsTypeProviderBase NewsTypeProvider
		{
			// Same double-checked creation as the other fourteen entity properties.
			get
			{
				if (innerSqlNewsTypeProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlNewsTypeProvider == null)
						{
							innerSqlNewsTypeProvider = new Zennelix.Data.SqlClient.SqlNewsTypeProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}
					}
				}

				return innerSqlNewsTypeProvider;
			}
		}

		/// <summary>
		/// Gets the current NewsTypeProviderBase instance.
		/// </summary>
		public SqlNewsTypeProvider SqlNewsTypeProvider
		{
			// Returns the NewsTypeProvider instance typed as SqlNewsTypeProvider.
			get { return NewsTypeProvider as SqlNewsTypeProvider; }
		}
		#endregion








		
		#region ExecuteNonQuery Methods
		
		/// <summary>
		/// A new SqlDatabase is built from the stored connection string on every call. The name is
		/// run as a stored procedure, with parameterValues matched to its parameters in order. The
		/// return value is the affected-row count.
		/// </summary>
		public override int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues)
		{
			EntLib::Sql.SqlDatabase database = new EntLib::Sql.SqlDatabase(_connectionString);
			
			return database.ExecuteNonQuery(storedProcedureName, parameterValues);
							
		}

		/// <summary>
		/// The command joins transactionManager.TransactionObject, so it runs on that transaction's
		/// connection. The SqlDatabase here is built from this provider's connection string, not
		/// taken from transactionManager.Database as in the CommandType overload.
		/// </summary>
		public override int ExecuteNonQuery(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			EntLib::Sql.SqlDatabase database = new EntLib::Sql.SqlDatabase(_connectionString);
			
			return database.ExecuteNonQuery(transactionManager.TransactionObject, storedProcedureName, parameterValues);
							
		}
		
		/// <summary>
		/// The command must already carry its text and parameters. The affected-row count from the
		/// call is dropped.
		/// </summary>
		public override void ExecuteNonQuery(DbCommand commandWrapper)
		{
		
			EntLib::Sql.SqlDatabase database = new EntLib::Sql.SqlDatabase(_connectionString);
				
			// Execute the non query
			
			database.ExecuteNonQuery(commandWrapper);
		}
		
		/// <summary>
		/// This Enterprise Library overload takes the command first and the transaction second, the
		/// reverse of the stored-procedure overloads.
		/// </summary>
		public override void ExecuteNonQuery(TransactionManager transactionManager, DbCommand commandWrapper)
		{
		
			EntLib::Sql.SqlDatabase database = new EntLib::Sql.SqlDatabase(_connectionString);	
			// Execute the non query
			database.ExecuteNonQuery(commandWrapper, transactionManager.TransactionObject);
		}
		
		
		#region ExecuteNonQuery Commandtype
		
		/// <summary>
		/// commandType decides whether commandText is run as SQL text or as a stored procedure
		/// name.
		/// </summary>
		public override int ExecuteNonQuery(CommandType commandType, string commandText)
		{
			EntLib::Sql.SqlDatabase database = new EntLib::Sql.SqlDatabase(_connectionString);
			
			// Execute the non query
			return database.ExecuteNonQuery(commandType, commandText);
		}
		
		/// <summary>
		/// Uses the Database held by the transaction manager, so this command runs inside that
		/// transaction.
		/// </summary>
		public override int ExecuteNonQuery(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			EntLib::Database database = transactionManager.Database;
			
			// Execute the non query
			return database.ExecuteNonQuery(transactionManager.TransactionObject, commandType, commandText);
		}
		#endregion ExecuteNonQuery Commandtype
		#endregion ExecuteNonQuery Methods

		#region ExecuteReader Methods
		
		/// <summary>
		/// The returned reader keeps its connection open until the caller closes or disposes it.
		/// </summary>
		public override IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues)
		{
			EntLib::Sql.SqlDatabase database = new EntLib::Sql.SqlDatabase(_connectionString);
			
			return database.ExecuteReader(storedProcedureName, parameterValues);
			
		}

		/// <summary>
		/// Runs on the transaction's connection. Without MARS, SQL Server allows only one open
		/// reader per connection, so close this reader before the next command on the same
		/// transaction.
		/// </summary>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			EntLib::Database database = transactionManager.Database;
			return database.ExecuteReader(transactionManager.TransactionObject, storedProcedureName, parameterValues);
			
		}
		
		/// <summary>
		/// Same lifetime rule as the other readers: the caller must close the reader it gets back.
		/// </summary>
		public override IDataReader ExecuteReader(DbCommand commandWrapper)
		{
			EntLib::Sql.SqlDatabase database = new EntLib::Sql.SqlDatabase(_connectionString);
			
			// Execute the reader.
			
			return database.ExecuteReader(commandWrapper);
		}

		/// <summary>
		/// Command first, then transaction, run through the transaction manager's Database.
		/// </summary>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			EntLib::Database database = transactionManager.Database;
			// Execute the reader.
			return database.ExecuteReader(commandWrapper, transactionManager.TransactionObject);
		}
		
		#region ExecuteReader Commandtype
		
		/// <summary>
		/// Builds a fresh SqlDatabase per call; the caller owns and closes the returned reader.
		/// </summary>
		public override IDataReader ExecuteReader(CommandType commandType, string commandText)
		{
			EntLib::Sql.SqlDatabase database = new EntLib::Sql.SqlDatabase(_connectionString);
	
			// Execute the reader.
			
			return database.ExecuteReader(commandType, commandText);
		}

		/// <summary>
		/// Reads inside the transaction's connection, so the reader must be closed before that
		/// transaction issues another command.
		/// </summary>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			EntLib::Database database = transactionManager.Database;
			// Execute the reader.
			return database.ExecuteReader(transactionManager.TransactionObject, commandType, commandText);
		}			
		#endregion ExecuteReader Commandtype
		#endregion ExecuteReader Methods

		#region ExecuteDataSet Methods
		/// <summary>
		/// The DataSet is fully loaded before returning, so no open reader is handed back to the
		/// caller.
		/// </summary>
		public override DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
		{
			EntLib::Sql.SqlDatabase database = new EntLib::Sql.SqlDatabase(_connectionString);
			
			return database.ExecuteDataSet(storedProcedureName, parameterValues);
			
		}

		
		/// <summary>
		/// Fills the DataSet inside the given transaction, through the transaction manager's
		/// Database.
		/// </summary>
		public override DataSet ExecuteDataSet(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			EntLib::Database database = transactionManager.Database;
			return database.ExecuteDataSet(transactionManager.TransactionObject, storedProcedureName, parameterValues);
			
		}
		
		/// <summary>
		/// The command is run on a fresh SqlDatabase built from the stored connection string.
		/// </summary>
		public override DataSet ExecuteDataSet(DbCommand commandWrapper)
		{
			EntLib::Sql.SqlDatabase database = new EntLib::Sql.SqlDatabase(_connectionString);
			
			return database.ExecuteDataSet(commandWrapper);
		}

		
		/// <summary>
		/// Command first, then transaction, as in the other DbCommand overloads.
		/// </summary>
		public override DataSet ExecuteDataSet(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			EntLib::Database database = transactionManager.Database;
			return database.ExecuteDataSet(commandWrapper, transactionManager.TransactionObject);
		}
		
		#region ExecuteDataSet Commandtype
		/// <summary>
		/// commandType chooses text or stored-procedure execution, and every table returned is
		/// loaded into the DataSet.
		/// </summary>
		public override DataSet ExecuteDataSet(CommandType commandType, string commandText)
		{
			EntLib::Sql.SqlDatabase database = new EntLib::Sql.SqlDatabase(_connectionString);
	
			return database.ExecuteDataSet(commandType, commandText);
		}
		
		/// <summary>
		/// Runs inside the transaction using the transaction manager's Database.
		/// </summary>
		public override DataSet ExecuteDataSet(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			EntLib::Database database = transactionManager.Database;
			return database.ExecuteDataSet(transactionManager.TransactionObject, commandType, commandText);			
		}
		#endregion ExecuteDataSet Commandtype

		#endregion ExecuteDataSet Methods

		#region ExecuteScalar Methods
		/// <summary>
		/// Returns the first column of the first row. The result is null when there are no rows and
		/// DBNull.Value when that cell holds NULL, so callers must test for both before converting.
		/// </summary>
		public override object ExecuteScalar(string storedProcedureName, params object[] parameterValues)
		{
			EntLib::Sql.SqlDatabase database = new EntLib::Sql.SqlDatabase(_connectionString);
			
			return database.ExecuteScalar(storedProcedureName, parameterValues);
			
		}

		/// <summary>
		/// Same scalar rules, run inside the transaction on its Database.
		/// </summary>
		public override object ExecuteScalar(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			EntLib::Database database = transactionManager.Database;
			return database.ExecuteScalar(transactionManager.TransactionObject, storedProcedureName, parameterValues);
			
		}
		
		/// <summary>
		/// Fresh SqlDatabase per call; the command's own CommandType and parameters decide what
		/// runs.
		/// </summary>
		public override object ExecuteScalar(DbCommand commandWrapper)
		{
			EntLib::Sql.SqlDatabase database = new EntLib::Sql.SqlDatabase(_connectionString);
			
			return database.ExecuteScalar(commandWrapper);
		}

		/// <summary>
		/// Command first, then transaction, through the transaction manager's Database.
		/// </summary>
		public override object ExecuteScalar(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			EntLib::Database database = transactionManager.Database;
			return database.ExecuteScalar(commandWrapper, transactionManager.TransactionObject);
		}
		
		#region ExecuteScalar Commandtype
		/// <summary>
		/// Same null and DBNull.Value outcomes as the stored-procedure scalar overload.
		/// </summary>
		public override object ExecuteScalar(CommandType commandType, string commandText)
		{
			EntLib::Sql.SqlDatabase database = new EntLib::Sql.SqlDatabase(_connectionString);
	
			return database.ExecuteScalar(commandType, commandText);
		}

		/// <summary>
		/// Runs inside the given transaction, so it sees that transaction's uncommitted changes.
		/// </summary>
		public override object ExecuteScalar(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			EntLib::Database database = transactionManager.Database;
			return database.ExecuteScalar(transactionManager.TransactionObject, commandType, commandText);
		}
		#endregion ExecuteScalar Commandtype		
						
		#endregion				
	}
}
