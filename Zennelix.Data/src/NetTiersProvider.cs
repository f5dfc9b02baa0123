using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Web;
using System.Configuration.Provider;
using System.Collections.Specialized;
using System.Reflection;

using Zennelix.Entities;

namespace Zennelix.Data.Bases
{
	/// <summary>
	/// Provider class to be implemented by all .netTiers Providers.
	/// </summary>
	public abstract class NetTiersProvider : ProviderBase
	{
		#region Fields

		private Type entityCreationalFactoryType;
		private bool enableListTracking;
		private bool enableMethodAuthorization;
		/// <summary>
		/// Entity tracking and the entity factory are on unless configuration turns them off.
		/// </summary>
		private bool enableEntityTracking = true;
		private bool useEntityFactory = true;
		/// <summary>
		/// Used when defaultCommandTimeout is missing or unparseable.
		/// </summary>
		private int defaultCommandTimeout = 30;
		/// <summary>
		/// Load policy from configuration, used by every thread that has not set its own.
		/// </summary>
		private LoadPolicy loadPolicy = LoadPolicy.DiscardChanges;
		/// <summary>
		/// Each thread's own load policy. Setting CurrentLoadPolicy affects
		/// only the calling thread.
		/// </summary>
		private readonly System.Threading.ThreadLocal<LoadPolicy?> threadLoadPolicy = new System.Threading.ThreadLocal<LoadPolicy?>();
		/// <summary>
		/// Static, so Initialize calls on every provider instance serialize on the same lock.
		/// </summary>
		private static object syncObject = new object();

		#endregion

        #region methods
	
	    #region Server-side methods
		
		/// <summary>
		/// Executes a Transact-SQL statement against the connection and returns the number of rows affected.
		/// </summary>
		/// <param name="storedProcedureName">The stored procedure name</param>
		/// <param name="parameterValues">An array of values to be assigned as the input values of the stored procedure</param>
		/// <returns>The number of rows affected</returns>
		public abstract int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues);
		
		/// <summary>
		/// Executes a Transact-SQL statement against the connection and returns the number of rows affected.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="storedProcedureName">The stored procedure name</param>
		/// <param name="parameterValues">An array of values to be assigned as the input values of the stored procedure</param>
		/// <returns>The number of rows affected</returns>
		public abstract int ExecuteNonQuery(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
	
		/// <summary>
		/// Executes a Transact-SQL statement against the provider and returns the number of rows affected.
		/// </summary>
		/// <param name="commandWrapper">the command wrapper</param>
		public abstract void ExecuteNonQuery(System.Data.Common.DbCommand commandWrapper);
		
		/// <summary>
		/// Executes a Transact-SQL statement against the connection and returns the number of rows affected.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="commandWrapper">the command wrapper</param>
		public abstract void ExecuteNonQuery(TransactionManager transactionManager, System.Data.Common.DbCommand commandWrapper);
	
		/// <summary>
		/// Executes a Transact-SQL statement against the connection and returns the number of rows affected.
		/// </summary>
		/// <param name="commandType">Specifies how the <paramref name="commandText"/> property is interpreted.</param>
		/// <param name="commandText">The stored procedure name or T-SQL command</param>
		/// <returns>The number of rows affected</returns>
		public abstract int ExecuteNonQuery(System.Data.CommandType commandType, string commandText);
		
		/// <summary>
		/// Executes a Transact-SQL statement against the connection and returns the number of rows affected.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="commandType">Specifies how the <paramref name="commandText"/> property is interpreted.</param>
		/// <param name="commandText">The stored procedure name or T-SQL command</param>
		/// <returns>The number of rows affected</returns>
		public abstract int ExecuteNonQuery(TransactionManager transactionManager, System.Data.CommandType commandType, string commandText);
	
				
		/// <summary>
		/// Sends the <see cref="System.Data.Common.DbCommand.CommandText"/> to the <see cref="System.Data.Common.DbCommand.Connection"/> 
		/// and builds a <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="storedProcedureName">The stored procedure name</param>
		/// <param name="parameterValues">An array of values to be assigned as the input values of the stored procedure</param>
		/// <returns>An <see cref="IDataReader"/> object.</returns>
		public abstract System.Data.IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues);
		
		/// <summary>
		/// Sends the <see cref="System.Data.Common.DbCommand.CommandText"/> to the <see cref="System.Data.Common.DbCommand.Connection"/> 
		/// and builds a <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="storedProcedureName">The stored procedure name</param>
		/// <param name="parameterValues">An array of values to be assigned as the input values of the stored procedure</param>
		/// <returns>An <see cref="IDataReader"/> object.</returns>
		public abstract System.Data.IDataReader ExecuteReader(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
	
		/// <summary>
		/// Sends the <see cref="System.Data.Common.DbCommand.CommandText"/> to the <see cref="System.Data.Common.DbCommand.Connection"/> 
		/// and builds a <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="commandWrapper">the command wrapper</param>
		abstract public System.Data.IDataReader ExecuteReader(System.Data.Common.DbCommand commandWrapper);
		
		/// <summary>
		/// Sends the <see cref="System.Data.Common.DbCommand.CommandText"/> to the <see cref="System.Data.Common.DbCommand.Connection"/> 
		/// and builds a <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="commandWrapper">the command wrapper</param>
		abstract public System.Data.IDataReader ExecuteReader(TransactionManager transactionManager, System.Data.Common.DbCommand commandWrapper);
		
		/// <summary>
		/// Sends the <see cref="System.Data.Common.DbCommand.CommandText"/> to the <see cref="System.Data.Common.DbCommand.Connection"/> 
		/// and builds a <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="commandType">Specifies how the <paramref name="commandText"/> property is interpreted.</param>
        /// <param name="commandText"> The stored procedure name or T-SQL command.</param>
		/// <returns>An <see cref="IDataReader"/> object.</returns>
		public abstract System.Data.IDataReader ExecuteReader(System.Data.CommandType commandType, string commandText);
		
		/// <summary>
		/// Sends the <see cref="System.Data.Common.DbCommand.CommandText"/> to the <see cref="System.Data.Common.DbCommand.Connection"/> 
		/// and builds a <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="commandType">Specifies how the <paramref name="commandText"/> property is interpreted.</param>
	    /// <param name="commandText"> The stored procedure name or T-SQL command.</param>
		/// <returns>An <see cref="IDataReader"/> object.</returns>
		public abstract System.Data.IDataReader ExecuteReader(TransactionManager transactionManager, System.Data.CommandType commandType, string commandText);
		
		/// <summary>
		/// Builds a <see cref="System.Data.DataSet"/> by using the source and destination tables.
		/// </summary>
		/// <param name="storedProcedureName">The stored procedure name</param>
		/// <param name="parameterValues">An array of values to be assigned as the input values of the stored procedure</param>
		/// <returns>An <see cref="IDataReader"/> object.</returns>
		public abstract System.Data.DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues);
		
		/// <summary>
		/// Builds a <see cref="System.Data.DataSet"/> by using the source and destination tables.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="storedProcedureName">The stored procedure name</param>
		/// <param name="parameterValues">An array of values to be assigned as the input values of the stored procedure</param>
		/// <returns>An <see cref="IDataReader"/> object.</returns>
		public abstract System.Data.DataSet ExecuteDataSet(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
	
		/// <summary>
		/// Builds a <see cref="System.Data.DataSet"/> by using the source and destination tables.
		/// </summary>
		/// <param name="commandWrapper">the command wrapper</param>
		abstract public System.Data.DataSet ExecuteDataSet(System.Data.Common.DbCommand commandWrapper);
		
		/// <summary>
		/// Builds a <see cref="System.Data.DataSet"/> by using the source and destination tables.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="commandWrapper">the command wrapper</param>
		abstract public System.Data.DataSet ExecuteDataSet(TransactionManager transactionManager, System.Data.Common.DbCommand commandWrapper);
		
		/// <summary>
		/// Builds a <see cref="System.Data.DataSet"/> by using the source and destination tables.
		/// </summary>
		/// <param name="commandType">Specifies how the <paramref name="commandText"/> property is interpreted.</param>
	    /// <param name="commandText"> The stored procedure name or T-SQL command.</param>
		/// <returns>An <see cref="IDataReader"/> object.</returns>
		public abstract System.Data.DataSet ExecuteDataSet(System.Data.CommandType commandType, string commandText);
		
		/// <summary>
		/// Builds a <see cref="System.Data.DataSet"/> by using the source and destination tables.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="commandType">Specifies how the <paramref name="commandText"/> property is interpreted.</param>
	    /// <param name="commandText"> The stored procedure name or T-SQL command.</param>
		/// <returns>An <see cref="IDataReader"/> object.</returns>
		public abstract System.Data.DataSet ExecuteDataSet(TransactionManager transactionManager, System.Data.CommandType commandType, string commandText);
	

		/// <summary>
		/// Executes the <see cref="System.Data.Common.DbCommand.CommandText"/> against the <see cref="System.Data.Common.DbCommand.Connection"/> 
		/// and returns the first column of the first row in the result set returned by the query.
		/// </summary>
		/// <param name="storedProcedureName">The stored procedure name</param>
		/// <param name="parameterValues">An array of values to be assigned as the input values of the stored procedure</param>
		/// <returns>The first column of the first row in the result set.</returns>
		public abstract object ExecuteScalar(string storedProcedureName, params object[] parameterValues);
		
		/// <summary>
		/// Executes the <see cref="System.Data.Common.DbCommand.CommandText"/> against the <see cref="System.Data.Common.DbCommand.Connection"/> 
		/// and returns the first column of the first row in the result set returned by the query.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="storedProcedureName">The stored procedure name</param>
		/// <param name="parameterValues">An array of values to be assigned as the input values of the stored procedure</param>
		/// <returns>The first column of the first row in the result set.</returns>
		public abstract object ExecuteScalar(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
		
		/// <summary>
		/// Executes the <see cref="System.Data.Common.DbCommand.CommandText"/> against the <see cref="System.Data.Common.DbCommand.Connection"/> 
		/// and returns the first column of the first row in the result set returned by the query.
		/// </summary>
		/// <param name="commandWrapper">the command wrapper</param>
		abstract public object ExecuteScalar(System.Data.Common.DbCommand commandWrapper);
		
		/// <summary>
		/// Executes the <see cref="System.Data.Common.DbCommand.CommandText"/> against the <see cref="System.Data.Common.DbCommand.Connection"/> 
		/// and returns the first column of the first row in the result set returned by the query.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="commandWrapper">the command wrapper</param>
		abstract public object ExecuteScalar(TransactionManager transactionManager, System.Data.Common.DbCommand commandWrapper);
	
		/// <summary>
		/// Executes the <see cref="System.Data.Common.DbCommand.CommandText"/> against the <see cref="System.Data.Common.DbCommand.Connection"/> 
		/// and returns the first column of the first row in the result set returned by the query.
		/// </summary>
		/// <param name="commandType">Specifies how the <paramref name="commandText"/> property is interpreted.</param>
		/// <param name="commandText"> The stored procedure name or T-SQL command.</param>
		public abstract object ExecuteScalar(System.Data.CommandType commandType, string commandText);
		
		/// <summary>
		/// Executes the <see cref="System.Data.Common.DbCommand.CommandText"/> against the <see cref="System.Data.Common.DbCommand.Connection"/> 
		/// and returns the first column of the first row in the result set returned by the query.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="commandType">Specifies how the <paramref name="commandText"/> property is interpreted.</param>
		/// <param name="commandText"> The stored procedure name or T-SQL command.</param>
		public abstract object ExecuteScalar(TransactionManager transactionManager, System.Data.CommandType commandType, string commandText);
		
		#endregion
		
		#region Initialize Methods
		
		/// <summary>
		/// Initialize configuration options for this provider.
		/// </summary>
		/// <param name="name">The friendly name of the provider.</param>
		/// <param name="config">A collection of the name/value pairs representing the provider-specific attributes specified in the configuration for this provider.</param>
		/// <exception cref="System.ArgumentNullException">if <paramref name="config"/> is a null reference, or if no valid entity factory can be found.</exception>
		/// <exception cref="System.ArgumentException">if <paramref name="name"/> has a length of zero.</exception>
		public override void Initialize(string name, NameValueCollection config)
		{
			// Must run first. The base class validates name and config and allows Initialize only
			// once per instance.
			base.Initialize(name, config);

			// Load generated entity factory type specified in configuration
			string entityFactoryType = config["entityFactoryType"];
            
            // Type lookup and setting assignment happen under one lock, so concurrent
            // initializations do not interleave field writes.
            lock(syncObject)
            {
                // No setting, or an empty string, falls back to the built-in EntityFactory.
                if ( string.IsNullOrEmpty( entityFactoryType ) )
                {
                    // Use the default entity factory
                    this.entityCreationalFactoryType = typeof(EntityFactory);
                }
                else
                {
                    // Load the assembly
                    Assembly assembly = null;
                    foreach ( Assembly a in AppDomain.CurrentDomain.GetAssemblies() )
                    {
                        // The assembly name is taken as everything before the last dot of the type
                        // name. For example, "Acme.Entities.EntityFactory" is matched against an
                        // assembly named "Acme.Entities". A type name without a dot makes
                        // Substring throw.
                        if( a.FullName.Split(',')[0] == entityFactoryType.Substring(0, entityFactoryType.LastIndexOf('.') ) )
                        {
                            // Case-insensitive lookup that returns null instead of throwing. The
                            // search stops at the first assembly whose name matches, even if the
                            // type is not found there.
                            this.entityCreationalFactoryType = a.GetType( entityFactoryType, false, true );
                            break;
                        }
                    }
                    
                    // Falls back to loading the assembly by name only when no already loaded
                    // assembly supplied the type.
                    if ( this.entityCreationalFactoryType == null )
                    {
                        assembly = null;
                        try
                        {
                            // Load failures are swallowed, so a missing assembly ends up in the
                            // null check below, not in a load exception.
                            assembly = Assembly.Load( entityFactoryType.Substring( 0, entityFactoryType.LastIndexOf( '.' ) ) );
                        }catch{}
                        if(assembly != null)
                        {
                            // Get the type from the assembly
                            this.entityCreationalFactoryType = assembly.GetType( entityFactoryType, false, true );
                        }
                    }

                   
                    // Initialization aborts when neither path found the configured type. No silent
                    // fallback to the default factory happens in this case.
                    if( this.entityCreationalFactoryType == null )
                        throw new ArgumentNullException("Could not find a valid entity factory configured in assemblies.  .netTiers can not continue.");
                }

                // Load entity tracking flag from configuration
                bool enableEntityTracking = true;
                // The field changes only when the value parses as true or false,
                // case-insensitively. A missing or invalid value keeps the default.
                if (bool.TryParse(config["enableEntityTracking"], out enableEntityTracking)) 
                    this.enableEntityTracking = enableEntityTracking;
			
                // Load list tracking flag from configuration
                bool enableListTracking = true;
                // Same rule as above: an unparseable value leaves list tracking at its field
                // default of false.
                if (bool.TryParse(config["enableListTracking"], out enableListTracking)) 
                    this.enableListTracking = enableListTracking;
			
                // Load entity factory usage flag from configuration
                bool useEntityFactory = true;
                // A missing or unparseable value keeps the entity factory on.
                if (bool.TryParse(config["useEntityFactory"], out useEntityFactory)) 
                    this.useEntityFactory = useEntityFactory;

                // Load method authorization flag from configuration
                bool enableMethodAuthorization = true;
                // A missing or unparseable value keeps method authorization at its field default
                // of false.
                if (bool.TryParse(config["enableMethodAuthorization"], out enableMethodAuthorization))
                    this.enableMethodAuthorization = enableMethodAuthorization;

                // Load default command timeout from configuration
                int defaultCommandTimeout = 0;
                // Any integer that parses is taken as is, with no range check. A missing or
                // invalid value keeps 30.
                if(int.TryParse(config["defaultCommandTimeout"], out defaultCommandTimeout))
                    this.defaultCommandTimeout = defaultCommandTimeout;

                // Load init load policy field from configuration if available
                if (string.Compare(config["currentLoadPolicy"], LoadPolicy.DiscardChanges.ToString()) == 0) 
                    this.loadPolicy = LoadPolicy.DiscardChanges;
			
                // Checked independently of the previous test. Only one of the two can match a
                // given string.
                if (string.Compare(config["currentLoadPolicy"], LoadPolicy.PreserveChanges.ToString()) == 0) 
                    this.loadPolicy = LoadPolicy.PreserveChanges;
            }
		}
        #endregion
	
	    #region Properties
		
		/// <summary>
		/// Gets or Sets the <see cref="Type"/> of <see cref="IEntityCreational"/> object to create.
		/// </summary>
        public virtual Type EntityCreationalFactoryType
        {
	        get { return this.entityCreationalFactoryType; }
	        // Replacing the factory type after Initialize affects every later Fill, which reads it
	        // on each row.
	        set { this.entityCreationalFactoryType = value; }
        }

		/// <summary>
		/// Gets or Sets the local enableEntityTracking setting.
		/// </summary>
        public virtual bool EnableEntityTracking
        {
	        get { return this.enableEntityTracking; }
	        // Read by Fill for every row. Turning it off makes every loaded row overwrite its
	        // entity.
	        set { this.enableEntityTracking = value; }
        }
		
		/// <summary>
		/// Gets or Sets the local enableListTracking setting.
		/// </summary>
        public virtual bool EnableListTracking
        {
	        get { return this.enableListTracking; }
	        set { this.enableListTracking = value; }
        }

		/// <summary>
		/// Gets or Sets the local useEntityFactory setting.
		/// </summary>
        public virtual bool UseEntityFactory
        {
            // Turning this off makes Fill create a new entity per row, with no tracking key.
            get { return this.useEntityFactory; }
            set { this.useEntityFactory = value; }
        }
	
		/// <summary>
		/// Gets or Sets the local enableMethodAuthorization setting.
		/// </summary>
        public virtual bool EnableMethodAuthorization
        {
            get { return this.enableMethodAuthorization; }
            set { this.enableMethodAuthorization = value; }
        }

		/// <summary>
		/// Gets or Sets the local defaultCommandTimeout setting.
		/// </summary>
        public virtual int DefaultCommandTimeout
        {
	        get { return this.defaultCommandTimeout; }
	        // This value is stored without validation.
	        set { this.defaultCommandTimeout = value; }
        }
		
		/// <summary>
		/// Gets or Sets the current LoadPolicy load policy.()
		/// </summary>
		public virtual LoadPolicy CurrentLoadPolicy
		{
			get { return this.threadLoadPolicy.Value ?? this.loadPolicy;}
			// Writes only the calling thread's copy because the value is thread-local.
			set { this.threadLoadPolicy.Value = value;}
		}

		#endregion
		
		#region Various
		
		/// <summary>
		/// Creates a Transaction Manager.
		/// </summary>
		public virtual TransactionManager CreateTransaction()
		{
		    // The base class supports no transactions. Concrete providers must override this
		    // before callers can begin one.
		    throw new NotSupportedException();
		}
		
		#endregion
		
		#region IsTransactionSupported Properties
		
		/// <summary>
		/// Returns a boolean indicating if the provider supports transactions
		/// </summary>
		abstract public bool IsTransactionSupported { get;}
		
		#endregion
		
        #region Providers
        
		#region ServiceRankCategoryProvider
		
		/// <summary>
		/// Gets the <see cref="Zennelix.Data.Bases.ServiceRankCategoryProviderBase"/> for this provider.
		/// </summary>
		public virtual ServiceRankCategoryProviderBase ServiceRankCategoryProvider
		{
			get
            { 
                // Every entity provider property throws by default. A concrete provider must
                // override each one it serves.
                throw new NotSupportedException();
            }
		}
		#endregion
		
		#region ServiceRankProvider
		
		/// <summary>
		/// Gets the <see cref="Zennelix.Data.Bases.ServiceRankProviderBase"/> for this provider.
		/// </summary>
		public virtual ServiceRankProviderBase ServiceRankProvider
		{
			get
            { 
                throw new NotSupportedException();
            }
		}
		#endregion
		
		#region ServiceEvaluationProvider
		
		/// <summary>
		/// Gets the <see cref="Zennelix.Data.Bases.ServiceEvaluationProviderBase"/> for this provider.
		/// </summary>
		public virtual ServiceEvaluationProviderBase ServiceEvaluationProvider
		{
			get
            { 
                throw new NotSupportedException();
            }
		}
		#endregion
		
		#region SystemAdminProvider
		
		/// <summary>
		/// Gets the <see cref="Zennelix.Data.Bases.SystemAdminProviderBase"/> for this provider.
		/// </summary>
		public virtual SystemAdminProviderBase SystemAdminProvider
		{
			get
            { 
                throw new NotSupportedException();
            }
		}
		#endregion
		
		#region UserTypeProvider
		
		/// <summary>
		/// Gets the <see cref="Zennelix.Data.Bases.UserTypeProviderBase"/> for this provider.
		/// </summary>
		public virtual UserTypeProviderBase UserTypeProvider
		{
			get
            { 
                throw new NotSupportedException();
            }
		}
		#endregion
		
		#region UserProvider
		
		/// <summary>
		/// Gets the <see cref="Zennelix.Data.Bases.UserProviderBase"/> for this provider.
		/// </summary>
		public virtual UserProviderBase UserProvider
		{
			get
            { 
                throw new NotSupportedException();
            }
		}
		#endregion
		
		#region SystemSettingsProvider
		
		/// <summary>
		/// Gets the <see cref="Zennelix.Data.Bases.SystemSettingsProviderBase"/> for this provider.
		/// </summary>
		public virtual SystemSettingsProviderBase SystemSettingsProvider
		{
			get
            { 
                throw new NotSupportedException();
            }
		}
		#endregion
		
		#region ServiceCategoryProvider
		
		/// <summary>
		/// Gets the <see cref="Zennelix.Data.Bases.ServiceCategoryProviderBase"/> for this provider.
		/// </summary>
		public virtual ServiceCategoryProviderBase ServiceCategoryProvider
		{
			get
            { 
                throw new NotSupportedException();
            }
		}
		#endregion
		
		#region IUserProvider
		
		/// <summary>
		/// Gets the <see cref="Zennelix.Data.Bases.IUserProviderBase"/> for this provider.
		/// </summary>
		public virtual IUserProviderBase IUserProvider
		{
			get
            { 
                throw new NotSupportedException();
            }
		}
		#endregion
		
		#region ChargeHistoryProvider
		
		/// <summary>
		/// Gets the <see cref="Zennelix.Data.Bases.ChargeHistoryProviderBase"/> for this provider.
		/// </summary>
		public virtual ChargeHistoryProviderBase ChargeHistoryProvider
		{
			get
            { 
                throw new NotSupportedException();
            }
		}
		#endregion
		
		#region CallHistoryProvider
		
		/// <summary>
		/// Gets the <see cref="Zennelix.Data.Bases.CallHistoryProviderBase"/> for this provider.
		/// </summary>
		public virtual CallHistoryProviderBase CallHistoryProvider
		{
			get
            { 
                // The call-history provider is reached only through an override in a concrete
                // provider. The base always throws.
                throw new NotSupportedException();
            }
		}
		#endregion
		
		#region NewsProvider
		
		/// <summary>
		/// Gets the <see cref="Zennelix.Data.Bases.NewsProviderBase"/> for this provider.
		/// </summary>
		public virtual NewsProviderBase NewsProvider
		{
			get
            { 
                throw new NotSupportedException();
            }
		}
		#endregion
		
		#region ServiceProvider
		
		/// <summary>
		/// Gets the <see cref="Zennelix.Data.Bases.ServiceProviderBase"/> for this provider.
		/// </summary>
		public virtual ServiceProviderBase ServiceProvider
		{
			get
            { 
                throw new NotSupportedException();
            }
		}
		#endregion
		
		#region PaymentHistoryProvider
		
		/// <summary>
		/// Gets the <see cref="Zennelix.Data.Bases.PaymentHistoryProviderBase"/> for this provider.
		/// </summary>
		public virtual PaymentHistoryProviderBase PaymentHistoryProvider
		{
			get
            { 
                throw new NotSupportedException();
            }
		}
		#endregion
		
		#region NewsTypeProvider
		
		/// <summary>
		/// Gets the <see cref="Zennelix.Data.Bases.NewsTypeProviderBase"/> for this provider.
		/// </summary>
		public virtual NewsTypeProviderBase NewsTypeProvider
		{
			get
            { 
                throw new NotSupportedException();
            }
		}
		#endregion

	    #endregion
    	
    	#endregion
	}
}
