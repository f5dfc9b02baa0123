#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections; 
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Zennelix.Entities;
using Zennelix.Entities.Tracking;
#endregion

namespace Zennelix.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="SystemAdminProviderBase"/> implementation.
	/// It exposes methods that allows working with <see cref="SystemAdmin"/> in the database. 
	/// </summary>
	/// <remarks>
	/// Custom Implementations of this class may be written in <see cref="SystemAdminProviderBase"/> class.
	/// </remarks>
	public abstract class SystemAdminProviderBaseCore : EntityProviderBase<Zennelix.Entities.SystemAdmin, Zennelix.Entities.SystemAdminKey>
	{
		#region Delete methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Zennelix.Data.TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Zennelix.Entities.SystemAdminKey key)
		{
			// The key must not be null. Only its AdminID selects the row.
			return Delete(transactionManager, key.AdminID);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// Deletes based on a primary key(s).
		/// </remarks>
		/// <param name="adminID"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 adminID)
		{
			// Runs with a null transaction manager; the abstract overload receives exactly that
			// null.
			return Delete(null, adminID);
		}

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Zennelix.Data.TransactionManager"/> object.</param>
		/// <param name="adminID"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 adminID);

		#endregion Delete methods
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the key passed.
		/// </summary>
		/// <param name="transactionManager">The transaction manager object that contains the connection and transaction object for the transaction</param>
		/// <param name="key"><see cref="Zennelix.Entities.SystemAdminKey"/> key.</param>
		/// <param name="start">The row number (1-based) based on the <see cref="DbCommand"/> that identifies the first row to return. </param>
		/// <param name="pageLength">Number of rows to return in the rowset from the <see cref="DbCommand"/></param>
		/// <returns>Returns an instance of <see cref="Zennelix.Entities.SystemAdmin"/> instance.</returns>
		public override Zennelix.Entities.SystemAdmin Get(TransactionManager transactionManager, Zennelix.Entities.SystemAdminKey key, int start, int pageLength)
		{
			// Maps the key to its AdminID and forwards the paging values unchanged.
			return GetByAdminID(transactionManager, key.AdminID, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.	
		/// </summary>
		/// <param name="adminID"></param>
		/// <returns>An instance of <see cref="Zennelix.Entities.SystemAdmin"/> class.</returns>
		public Zennelix.Entities.SystemAdmin GetByAdminID(System.Int32 adminID)
		{
			// A start of 0 with pageLength int.MaxValue asks for the whole result with no rows
			// skipped. The count is discarded.
			int count = -1;
			return GetByAdminID(null,adminID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// 	Result contains FK data as well.
		/// </summary>
		/// <remarks>
		/// 	Deep load method. Use this method to retrieve the results of an SP to leverage the deep loading capability.
		/// </remarks>
		/// <param name="adminID"></param>
		/// <param name="start">The row number (1-based) based on the <see cref="DbCommand"/> that identifies the first row to return. </param>
		/// <param name="pageLength">Number of rows to return in the rowset from the <see cref="DbCommand"/></param>
		/// <returns>An instance of <see cref="Zennelix.Entities.SystemAdmin"/> class.</returns>
		public Zennelix.Entities.SystemAdmin GetByAdminID(System.Int32 adminID, int start, int pageLength)
		{
			// The total row count is discarded here; use the overload with an out count to receive
			// it.
			int count = -1;
			return GetByAdminID(null, adminID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// 	Result filtered by the associated FK
		/// </summary>
		/// <param name="transactionManager">A <see cref="Zennelix.Data.TransactionManager"/> object.</param>
		/// <param name="adminID"></param>
		/// <returns>An instance of <see cref="Zennelix.Entities.SystemAdmin"/> class.</returns>
		public Zennelix.Entities.SystemAdmin GetByAdminID(TransactionManager transactionManager, System.Int32 adminID)
		{
			// Asks for the whole result within the caller's transaction manager; the count is
			// discarded.
			int count = -1;
			return GetByAdminID(transactionManager, adminID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// 	Result contains FK data as well.
		/// </summary>
		/// <remarks>
		/// 	Deep load method. Use this method to retrieve the results of an SP to leverage the deep loading capability.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="Zennelix.Data.TransactionManager"/> object.</param>
		/// <param name="adminID"></param>
		/// <param name="start">The row number (1-based) based on the <see cref="DbCommand"/> that identifies the first row to return. </param>
		/// <param name="pageLength">Number of rows to return in the rowset from the <see cref="DbCommand"/></param>
		/// <returns>An instance of <see cref="Zennelix.Entities.SystemAdmin"/> class.</returns>
		public Zennelix.Entities.SystemAdmin GetByAdminID(TransactionManager transactionManager, System.Int32 adminID, int start, int pageLength)
		{
			int count = -1;
			return GetByAdminID(transactionManager, adminID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// 	Result contains FK data as well.
		/// </summary>
		/// <remarks>
		/// 	Deep load method. Use this method to retrieve the results of an SP to leverage the deep loading capability.
		/// </remarks>
		/// <param name="adminID"></param>
		/// <param name="start">The row number (1-based) based on the <see cref="DbCommand"/> that identifies the first row to return. </param>
		/// <param name="pageLength">Number of rows to return in the rowset from the <see cref="DbCommand"/></param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>An instance of <see cref="Zennelix.Entities.SystemAdmin"/> class.</returns>
		public Zennelix.Entities.SystemAdmin GetByAdminID(System.Int32 adminID, int start, int pageLength, out int count)
		{
			return GetByAdminID(null, adminID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Zennelix.Data.TransactionManager"/> object.</param>
		/// <param name="adminID"></param>
		/// <param name="start">The row number (1-based) based on the <see cref="DbCommand"/> that identifies the first row to return. </param>
		/// <param name="pageLength">Number of rows to return in the rowset from the <see cref="DbCommand"/></param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>An instance of <see cref="Zennelix.Entities.SystemAdmin"/> class.</returns>
		public abstract Zennelix.Entities.SystemAdmin GetByAdminID(TransactionManager transactionManager, System.Int32 adminID, int start, int pageLength, out int count);
						
		#endregion "Get By Index Functions"
		
		#region Fill Collection
		
		/// <summary>
		/// 	Fill a TList&lt;SystemAdmin&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">'SystemAdmin' table DataReader to read from. </param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">The row number (1-based) based on the <see cref="DbCommand"/> that identifies the first row to return. </param>
		/// <param name="pageLength">Number of rows to return in the rowset from the <see cref="DbCommand"/></param>
		/// <returns>a Collection of <see cref="Zennelix.Entities.SystemAdmin"/></returns>
		public static TList<SystemAdmin> Fill(IDataReader reader, TList<SystemAdmin> rows, int start, int pageLength)
		{
			#region Move to First Record
			// Skips exactly start rows, so start 0 begins with the first row. Start 10 with
			// pageLength 10 returns rows 11 to 20. If the reader ends while skipping, rows comes
			// back unchanged.
			for (int i = 0; i < start; i++)
			{
				if(!reader.Read()) return rows; // No more rows to read
			}
			#endregion
							
			// Stops after pageLength rows or at the end of the reader. Entities are appended to
			// whatever rows already held.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read()) break;
				
				// Without the entity factory, key stays null and that null is stored as the
				// EntityTrackingKey.
				string key = null;
				SystemAdmin c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// For AdminID 42 the key is "SystemAdmin|42", so rows with the same AdminID
					// share one key.
					key = new System.Text.StringBuilder("SystemAdmin")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("AdminID")))?0:(System.Int32)reader["AdminID"]).ToString();
					// With tracking enabled, this may return an instance already held under the
					// key.
					c = EntityManager.LocateOrCreate<SystemAdmin>(
					key.ToString(), // EntityTrackingKey
					"SystemAdmin",  //Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking); // Track this entity?
				}
				else
				{
					c = new SystemAdmin();
				}
				
				
				// Values overwrite the instance only when tracking is off, the instance is Added,
				// or the policy allows it. PreserveChanges overwrites only Unchanged instances;
				// DiscardChanges also overwrites Changed ones. Otherwise the in-memory values
				// stay.
				if (!DataRepository.Provider.EnableEntityTracking || 
				c.EntityState == EntityState.Added ||
				(DataRepository.Provider.EnableEntityTracking &&
					(
						(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
						(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))
					)
				)
				)
				{						
					// Suppressed while loading, so setting the properties raises no change
					// notifications. Events are re-enabled only after AcceptChanges.
					c.SuppressEntityEvents = true;
					
					// All five columns are cast directly, so none may be NULL; a NULL in any of
					// them throws InvalidCastException.
					c.AdminID = (System.Int32)reader["AdminID"];
					c.UserName = (string)reader["UserName"];
					c.Password = (string)reader["Password"];
					c.Enabled = (bool)reader["Enabled"];
					c.CreateDateTime = (System.DateTime)reader["CreateDateTime"];
					c.EntityTrackingKey = key;
					// Makes the loaded values the accepted state, so the entity does not look
					// edited.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// Added even when the branch above did not overwrite it.
				rows.Add(c);
			}
			return rows;
		}
		#endregion
		
		#region Refill Entity
		
		/// <summary>
		/// Refills the target instance from the <see cref="IDataReader"/> to the <see cref="Zennelix.Entities.SystemAdmin"/>.
		/// </summary>
		/// <param name="reader">'SystemAdmin' table DataReader to read from. </param>
		/// <param name="entity">The entity instance to refill.</param>
		public static void RefreshEntity(IDataReader reader, Zennelix.Entities.SystemAdmin entity)
		{
			// Reads only the next row. If there is none, the entity keeps its values; any further
			// rows are ignored.
			if (!reader.Read()) return;

			entity.AdminID = (System.Int32)reader["AdminID"];
			entity.UserName = (string)reader["UserName"];
			entity.Password = (string)reader["Password"];
			entity.Enabled = (bool)reader["Enabled"];
			entity.CreateDateTime = (System.DateTime)reader["CreateDateTime"];
			// Unlike Fill, this leaves EntityTrackingKey as it was.
			entity.AcceptChanges();
		}
		#endregion
		
		#region Refill DataSet
		
		/// <summary>
		/// Refills the target DataSet from the <see cref="DataSet"/> to the <see cref="Zennelix.Entities.SystemAdmin"/>.
		/// </summary>
		/// <param name="dataSet">'SystemAdmin' table DataSet to read from. </param>
		/// <param name="entity">The entity instance to refill.</param>
		public static void RefreshEntity(DataSet dataSet, Zennelix.Entities.SystemAdmin entity)
		{
			// Uses only the first row of the first table. An empty DataSet or an empty table
			// throws IndexOutOfRangeException.
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			// Every column is cast directly, so a NULL value throws InvalidCastException.
			entity.AdminID = (System.Int32)dataRow["AdminID"];
			entity.UserName = (string)dataRow["UserName"];
			entity.Password = (string)dataRow["Password"];
			entity.Enabled = (bool)dataRow["Enabled"];
			entity.CreateDateTime = (System.DateTime)dataRow["CreateDateTime"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based on the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child FK data based on the deepLoadType
		/// </remarks>
		/// <param name="transactionManager"><see cref="Zennelix.Data.TransactionManager"/> object.</param>
		/// <param name="entity">The target bulk loaded entity.</param>
		/// <param name="deep">Flag to set deep or shallow mode 
		/// <br>When False (Shallow) - then only Properties of the Type are hydrated</br>
		/// <br>When True (Deep)	then Properties of the Type and all child property collections are hydrated</br>
		/// </param>
		/// <param name="deepLoadType">
		/// 	<see cref="DeepLoadType"/> Enumeration to Include/Exclude (Lazy Load | DeepLoad | EntityType)
		///		<br>When 'IncludeChildren' is set, 	Encapsulated objects = the Properties specified in the type array are deep/lazy loaded</br>
		///		<br>When 'ExcludeChildren' is set, Encapsulated objects = the only those properties 'NOT' found in the type array are deep/lazy loaded</br>
		/// </param>
		/// <param name="childTypes">
		/// Array of Types that map to the Property Collections of the Type requested.
		/// <br>Allows the user to controll the depth of the graph. </br>
		/// <br>When the 'deepLoadType' parameter is set to 'IncludeChildren', the only properties that are loaded are those specified in this array.
		///	<br>When the 'deepLoadType' parameter is set to 'ExcludeChildren', the only properties that are loaded are those 'not' specified in this array.</br>
		/// </param> 
		internal override void DeepLoad(TransactionManager transactionManager, Zennelix.Entities.SystemAdmin entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored rather than rejected.
			if(entity == null) return;

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			if (deepHandles != null)
			{	//Fire all DataReader Property Item delegates
				// Each value must be an object[] of arguments that fits its delegate, or the cast
				// or the invocation fails.
				foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
					pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
		}
		
		/// <summary>
		/// Deep Save the <see cref="IEntity"/> object using the <see cref="DeepSaveType"/> enum.
		/// By Default it only saves one level deep (The immediate Properties of this Type).
		/// </summary>
		/// <param name="transactionManager"><see cref="Zennelix.Data.TransactionManager"/> object.</param>
		/// <param name="entity">The top level entity instance that you want to persists.</param>
		/// <param name="deepSaveType">
		/// <see cref="DeepSaveType"/> Enumeration to Include/Exclude (Save | Update)
		///		<br>When 'IncludeChildren' is set, the properties(depth) specified in the type array are Saved</br>
		///		<br>When 'ExcludeChildren' is set, the properties(depth) 'not' found in the type array are Saved</br>
		/// </param>
		/// <param name="childTypes">
		/// Array of Types that map to the Property Collections of the Type requested.
		/// <br>Allows the user to controll the depth of the graph. </br>
		/// <br>When the 'deepSaveType' parameter is set to 'IncludeChildren', the only properties that are saved are those specified in this array.
		///	<br>When the 'deepSaveType' parameter is set to 'ExcludeChildren', the only properties that are saved are those 'not' specified in this array.</br>
		/// </param> 
		/// <param name="innerList">A Hashtable of child Types that allows the user to effectively
		/// set the depth of the graph by passing in a List of Types to be included/excluded.
		///	<br>When the 'deepSaveType' parameter is set to 'IncludeChildren', only Properties for types included in this Hashtable are saved. </br>
		///	<br>When the 'deepSaveType' parameter is set to 'ExcludeChildren', only Properties for types 'not' included in this Hashtable are saved. </br>
		///</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>
		/// Deep Save ("Deep" meaning: Save an entire a graph of connected objects) method.  Allows you to selectively control the depth of the graph.
		/// </remarks>
		internal override bool DeepSave(TransactionManager transactionManager, Zennelix.Entities.SystemAdmin entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)	
		{
			// A null entity returns false without touching the data source.
			if (entity == null)
			{
				return false;
			}
			
			// The entity itself is saved before any update delegates run.
			Save(transactionManager, entity);
			
			Dictionary<System.Delegate, object> deepHandles = new Dictionary<System.Delegate, object>();

			if (deepHandles != null)
			{	// Fire all DataSource Update Methods:  Begin
				foreach(KeyValuePair<System.Delegate, object> pair in deepHandles)
					pair.Key.DynamicInvoke((object[])pair.Value);
				}	//Fire all DataSource Update Methods:  End
			return true;
		}
		#endregion
	} // end class
} // end namespace
