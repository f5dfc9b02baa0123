using System;
using System.Data;
using System.Collections.Generic;
using System.Text;

using Zennelix;
using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Data.Bases;

namespace Zennelix.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ServiceRankProviderBase"/> implementation.
	/// It exposes overridable properties and methods to enable developers to send parameters to
	///	stored procedures and the like.
	///</summary>
	public abstract class ServiceRankProviderBaseCore : EntityProviderBase<Zennelix.Entities.ServiceRank, Zennelix.Entities.ServiceRankKey>
	{		
		#region Abstract methods
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="serviceRankID">Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 serviceRankID);
					

		/// <summary>
		/// Deletes a row from the DataSource using its Primary Key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		public override bool Delete(TransactionManager transactionManager, Zennelix.Entities.ServiceRankKey key)
		{
			// The key object carries only the single primary-key column, so deletion by key
			// reduces to deletion by that integer ID.
			return Delete(transactionManager, key.ServiceRankID);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="serviceRankID">Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public   bool Delete(System.Int32 serviceRankID)
		{
			// A null transaction manager means the call runs outside any caller-supplied
			// transaction.
			return Delete(null, serviceRankID);
		}
		
		#endregion "Abstract methods"

		#region Delete Methods

		#endregion
		
		#region Get By Foreign Key Functions
		
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the SERVICE_RANK_ID index.
		///	Primary Key (Clustered)
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="serviceRankID">Primary Key.</param>
		/// <remarks> Based on the SERVICE_RANK_ID index.</remarks>
		/// <returns>Returns an instance of Zennelix.Entities.ServiceRank object.</returns>
		public abstract Zennelix.Entities.ServiceRank GetByServiceRankID(TransactionManager transactionManager, System.Int32 serviceRankID, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the SERVICE_RANK_ID index.
		///	Primary Key (Clustered)
		/// </summary>
		/// <remarks>
		///		This method returns an instance of Zennelix.Entities.ServiceRank.
		///		Call GetByServiceRankID(System.Int32 _serviceRankID) instead.
		///		 Based on the SERVICE_RANK_ID index.
		/// </remarks>
		/// <param name="key">Primary Key.</param>
		/// <returns>Zennelix.Entities.ServiceRank instance.</returns>
		public override Zennelix.Entities.ServiceRank Get(TransactionManager transactionManager, Zennelix.Entities.ServiceRankKey key, int start, int pageLength)		
		{
			// Paging arguments pass straight through; with a primary-key lookup at most one row
			// can match, so any start above zero returns nothing.
			return GetByServiceRankID(transactionManager, key.ServiceRankID, start, pageLength);
		}
							
		/// <summary>
		/// 	Gets rows from the datasource based on the SERVICE_RANK_ID index.
		///	Primary Key (Clustered)
		/// </summary>
		/// <remarks> Based on the SERVICE_RANK_ID index.</remarks>
		/// <returns>Returns an instance of Zennelix.Entities.ServiceRank object.</returns>		
		public   Zennelix.Entities.ServiceRank GetByServiceRankID(System.Int32 serviceRankID)
		{
			// The count is discarded here; it is seeded only because an out argument must be a
			// definite variable before the call.
			int count = -1;
			// Start 0 with int.MaxValue as page length asks for every matching row, which for this
			// key is at most one.
			return GetByServiceRankID(null,serviceRankID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the SERVICE_RANK_ID index.
		///	Primary Key (Clustered)
		/// </summary>
		/// <remarks> Based on the SERVICE_RANK_ID index.</remarks>
		/// <returns>Returns an instance of Zennelix.Entities.ServiceRank object.</returns>
		public   Zennelix.Entities.ServiceRank GetByServiceRankID(System.Int32 serviceRankID, int start, int pageLength)
		{
			int count = -1;
			return GetByServiceRankID(null, serviceRankID, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the SERVICE_RANK_ID index.
		///	Primary Key (Clustered)
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks> Based on the SERVICE_RANK_ID index.</remarks>
		/// <returns>Returns an instance of Zennelix.Entities.ServiceRank object.</returns>
		public   Zennelix.Entities.ServiceRank GetByServiceRankID(TransactionManager transactionManager, System.Int32 serviceRankID)
		{
			int count = -1;
			return GetByServiceRankID(transactionManager, serviceRankID, 0, int.MaxValue, out count);		
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the SERVICE_RANK_ID index.
		///	Primary Key (Clustered)
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks> Based on the SERVICE_RANK_ID index.</remarks>
		/// <returns>Returns an instance of Zennelix.Entities.ServiceRank object.</returns>
		public   Zennelix.Entities.ServiceRank GetByServiceRankID(TransactionManager transactionManager, System.Int32 serviceRankID, int start, int pageLength)
		{
			int count = -1;
			return GetByServiceRankID(transactionManager, serviceRankID, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the SERVICE_RANK_ID index.
		///	Primary Key (Clustered)
		/// </summary>
		/// <remarks> Based on the SERVICE_RANK_ID index.</remarks>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of Zennelix.Entities.ServiceRank object.</returns>
		public   Zennelix.Entities.ServiceRank GetByServiceRankID(System.Int32 serviceRankID, int start, int pageLength, out int count)
		{
			return GetByServiceRankID(null, serviceRankID, start, pageLength, out count);			
		}		
		#endregion
		

		#region Custom Get By Methods
		#endregion
		
		#region Fetch By Paged Methods
		
		#endregion
	
		#region Helper Functions

		/// <summary>
		/// Fill a TList&lt;ServiceRank&gt; From a DataReader.
		/// This function will call reader.Read() while fetching the records
		/// It will fetch x number of records
		/// where the start row is the value of start param.
		/// Use int.MaxValue to get all records
		/// pagelength Size should be always greater than 0
		/// </summary>
		/// <param name="reader">DataReader to read from</param>
		/// <param name="rows">The Collection to fill</param>
		/// <param name="start">Row number to start from</param>
		/// <param name="pageLength">Number of rows to return</param>
		public static TList<ServiceRank> Fill(IDataReader reader, TList<ServiceRank> rows, int start, int pageLength)
		{
			// Provider settings are read once per call so every row in the page is materialised
			// under the same factory, tracking and load policy.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			string entityTrackingKey = null;
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// A page length of zero or less reads nothing; int.MaxValue reads until the reader is
			// exhausted.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
					
				#region Load from Primary Key Map
				// create the object
                ServiceRank entity = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name, a bar and the ID, e.g. an ID of 42 gives
					// "ServiceRank|42".
					StringBuilder sb = new StringBuilder("ServiceRank");
					sb.Append("|");
		            // A null ID becomes 0 in the key only; the later cast of the same column does
		            // not accept null.
		            sb.Append((reader.IsDBNull(reader.GetOrdinal("ServiceRankID")))?0:(System.Int32)reader["ServiceRankID"]).ToString();
					entityTrackingKey = sb.ToString();
					
					// With tracking on, a row whose key is already tracked returns the existing
					// instance, so the same row read twice yields one shared object.
					entity = EntityManager.LocateOrCreate<ServiceRank>(
					sb.ToString(),
					"ServiceRank",
					entityCreationFactoryType,
					enableEntityTracking);
				}
				else
				{
					entity = new ServiceRank();
				}
				// Tracked entities are overwritten only when the load policy allows it:
				// PreserveChanges keeps Changed entities as they are, DiscardChanges overwrites
				// Changed ones, and Deleted entities are never overwritten while tracking is on.
				if (!enableEntityTracking ||
					entity.EntityState == EntityState.Added ||
					(enableEntityTracking
						&& 
						(currentLoadPolicy == LoadPolicy.PreserveChanges
							&& entity.EntityState == EntityState.Unchanged
						 || currentLoadPolicy == LoadPolicy.DiscardChanges
						 	&& (entity.EntityState == EntityState.Unchanged || entity.EntityState == EntityState.Changed)))
				   )
				{
					// suppress event listeners
					entity.SuppressEntityEvents = true;
					
                    // Every column except CreateDateTime is cast directly, so a database null in
                    // any of them throws an InvalidCastException.
                    entity.ServiceRankID = (System.Int32)reader["ServiceRankID"];
					entity.ServiceRankCategoryID = (System.Int32)reader["ServiceRankCategoryID"];
					entity.ServiceID = (System.Int32)reader["ServiceID"];
					entity.Price = (System.Decimal)reader["Price"];
					entity.StartTime = (System.DateTime)reader["StartTime"];
					entity.EndTime = (System.DateTime)reader["EndTime"];
					entity.State = (System.Boolean)reader["State"];
					entity.CreateDateTime = (reader.IsDBNull(reader.GetOrdinal("CreateDateTime")))?null:(System.DateTime?)reader["CreateDateTime"];
					entity.EntityTrackingKey = entityTrackingKey;
					// AcceptChanges marks the freshly loaded values as the unchanged baseline for
					// later saves.
					entity.AcceptChanges();
	                
					// re-enable event listeners
					entity.SuppressEntityEvents = false;
					
				}
				
				#endregion
				
				// The entity is added even when the load policy skipped the copy, so the list can
				// hold tracked objects with unsaved local values.
				rows.Add(entity);
			}			
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="Zennelix.Entities.ServiceRank"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="Zennelix.Entities.ServiceRank"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, Zennelix.Entities.ServiceRank entity)
		{
			// An empty result leaves the entity untouched rather than clearing it.
			if (!reader.Read()) return;
			
			entity.ServiceRankID = (System.Int32)reader["ServiceRankID"];
			entity.ServiceRankCategoryID = (System.Int32)reader["ServiceRankCategoryID"];
			entity.ServiceID = (System.Int32)reader["ServiceID"];
			entity.Price = (System.Decimal)reader["Price"];
			entity.StartTime = (System.DateTime)reader["StartTime"];
			entity.EndTime = (System.DateTime)reader["EndTime"];
			entity.State = (System.Boolean)reader["State"];
			entity.CreateDateTime = (reader.IsDBNull(reader.GetOrdinal("CreateDateTime")))?null:(System.DateTime?)reader["CreateDateTime"];
			entity.AcceptChanges();
		}

		/// <summary>
		/// Refreshes the <see cref="Zennelix.Entities.ServiceRank"/> object from the first row of the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="Zennelix.Entities.ServiceRank"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, Zennelix.Entities.ServiceRank entity)
		{
			// Only the first row of the first table is used; an empty table throws instead of
			// returning quietly.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.ServiceRankID = (System.Int32)dataRow["ServiceRankID"];
			entity.ServiceRankCategoryID = (System.Int32)dataRow["ServiceRankCategoryID"];
			entity.ServiceID = (System.Int32)dataRow["ServiceID"];
			entity.Price = (System.Decimal)dataRow["Price"];
			entity.StartTime = (System.DateTime)dataRow["StartTime"];
			entity.EndTime = (System.DateTime)dataRow["EndTime"];
			entity.State = (System.Boolean)dataRow["State"];
			// DataRow values hold DBNull rather than null, hence Convert.IsDBNull instead of the
			// reader's ordinal check.
			entity.CreateDateTime = Convert.IsDBNull(dataRow["CreateDateTime"]) ? null : (System.DateTime?)dataRow["CreateDateTime"];
			entity.AcceptChanges();
		}

		#endregion
		
		#region DeepLoad methods

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="Zennelix.Entities.ServiceRank"/> object to load.</param>
		/// <param name="deep">Boolean. True = Deep Load, False = Shallow Load</param>
		/// <param name="deepLoadType">Type of DeepLoad (Full, Shallow, ByPassCollections, Excluded)</param>
		/// <param name="childTypes">ServiceRank Type Array To Include or Exclude from Load</param>
		/// <param name="innerList">Collection of all objects in the object graph used to 
		/// prevent infinite recursion in DeepLoads (Avoid Circular References).</param>
		internal override void DeepLoad(TransactionManager transactionManager, Zennelix.Entities.ServiceRank entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null) 
				return;

		// Iterate through all the relations
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			// ServiceRank has no child relations here, so the dictionary stays empty and this loop
			// never runs.
			foreach( KeyValuePair<Delegate, object> pair in deepHandles.Values )
			{
				pair.Key.DynamicInvoke( pair.Value as object[] );
			} // end foreach
			deepHandles = null;	
		}
		
				
		#endregion DeepLoad methods
		
		#region DeepSave methods
		
		/// <summary>
		/// Deep Save the entire object graph of the Zennelix.Entities.ServiceRank object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Zennelix.Entities.ServiceRank instance</param>
		/// <param name="deepSaveType">Type of DeepSave (Full, Shallow, ByPassCollections, Excluded)</param>
		/// <param name="childTypes">ServiceRank Type Array To Include or Exclude from Save</param>
		/// <param name="innerList">Collection of all objects in the object graph used to 
		/// prevent infinite recursion in DeepSaves (Avoid Circular References).</param>
		/// <returns>Success or Failure</returns>
		internal override bool DeepSave(TransactionManager transactionManager, Zennelix.Entities.ServiceRank entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
			{
				return false;
			}
			
			// The entity itself is saved first; any child saves would follow it within the same
			// transaction manager.
			Save(transactionManager, entity);

			// Save collections
			Dictionary<Delegate, object> deepHandles = new Dictionary<Delegate, object>();

			
			// No child collections are registered, so deep save amounts to a single save.
			foreach( KeyValuePair<Delegate, object> pair in deepHandles )
			{
				pair.Key.DynamicInvoke( pair.Value as object[] );
			}
			deepHandles = null;	

			// True is returned whenever the entity is non-null; the outcome of Save is not
			// inspected.
			return true;
		}
		
		#endregion
	}
	
	/// <summary>
	/// This class is the base class for any <see cref="ServiceRankProviderBase"/> implementation.
	/// Use to expose overridable properties and methods to enable developers to send parameters to
	///	stored procedures and the like.
	///</summary>
	public abstract class ServiceRankProviderBase : ServiceRankProviderBaseCore
	{
	}
}
