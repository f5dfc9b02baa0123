#region Using Directives

using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Data.Bases;

#endregion

namespace Zennelix.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ServiceProviderBase"/> implementation.
	///</summary>
	public abstract class ServiceProviderBaseCore : EntityProviderBase<Zennelix.Entities.Service, Zennelix.Entities.ServiceKey>
	{
	
		#region Delete Methods

		///<summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">Entity primary key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, Zennelix.Entities.ServiceKey key)
		{
			// ServiceKey is reduced to its ServiceID, so any other state on the key plays no part
			// in the delete.
			return Delete(transactionManager, key.ServiceID);
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		///<param name="serviceID">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(int serviceID)
		{
			return Delete(null, serviceID);
		}

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="serviceID">. Primary Key.</param>
		///<remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int serviceID);

		#endregion Delete Methods

		#region 'Get' methods
		
		///<summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number within the result set to start reading from.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public override Zennelix.Entities.Service Get(TransactionManager transactionManager, Zennelix.Entities.ServiceKey key, int start, int pageLength)
		{
			// start and pageLength are passed through, and the count out value is dropped.
			return GetByServiceID(transactionManager, key.ServiceID, start, pageLength);
		}
		
		///<summary>
		/// 	Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="serviceID">serviceID.</param>
		/// <returns>Returns an instance of <see cref="Zennelix.Entities.Service"/> class.</returns>
		public Zennelix.Entities.Service GetByServiceID(System.Int32 serviceID)
		{
			// Start 0 with int.MaxValue reads the whole result, and the total count is thrown
			// away.
			int count = -1;
			return GetByServiceID(null, serviceID, 0, int.MaxValue, out count);
		}
		
		///<summary>
		/// 	Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="serviceID">serviceID.</param>
		/// <param name="start">Row number within the result set to start reading from.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="Zennelix.Entities.Service"/> class.</returns>
		public Zennelix.Entities.Service GetByServiceID(System.Int32 serviceID, int start, int pageLength)
		{
			int count = -1;
			return GetByServiceID(null, serviceID, start, pageLength, out count);
		}
		
		///<summary>
		/// 	Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="serviceID">serviceID.</param>
		/// <returns>Returns an instance of <see cref="Zennelix.Entities.Service"/> class.</returns>
		public Zennelix.Entities.Service GetByServiceID(TransactionManager transactionManager, System.Int32 serviceID)
		{
			int count = -1;
			// Same unpaged read as the single-argument overload, but inside the given transaction
			// manager.
			return GetByServiceID(transactionManager, serviceID, 0, int.MaxValue, out count);
		}
		
		///<summary>
		/// 	Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="serviceID">serviceID.</param>
		/// <param name="start">Row number within the result set to start reading from.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="Zennelix.Entities.Service"/> class.</returns>
		public Zennelix.Entities.Service GetByServiceID(TransactionManager transactionManager, System.Int32 serviceID, int start, int pageLength)
		{
			int count = -1;
			return GetByServiceID(transactionManager, serviceID, start, pageLength, out count);
		}
		
		///<summary>
		/// 	Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="serviceID">serviceID.</param>
		/// <param name="start">Row number within the result set to start reading from.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of <see cref="Zennelix.Entities.Service"/> class.</returns>
		public Zennelix.Entities.Service GetByServiceID(System.Int32 serviceID, int start, int pageLength, out int count)
		{
			return GetByServiceID(null, serviceID, start, pageLength, out count);
		}
		
		///<summary>
		/// 	Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="serviceID">serviceID.</param>
		/// <param name="start">Row number within the result set to start reading from.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of <see cref="Zennelix.Entities.Service"/> class.</returns>
		public abstract Zennelix.Entities.Service GetByServiceID(TransactionManager transactionManager, System.Int32 serviceID, int start, int pageLength, out int count);
						
		#endregion
		
		#region Helper Functions

		///<summary>
		/// 	Fill a <c>TList&lt;Service&gt;</c> 
		///	with the results from a DataReader.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> object to read results from.</param>
		/// <param name="rows"><see cref="TList&lt;Service&gt;"/> object to fill.</param>
		/// <param name="start">Row number within the result set to start reading from.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of Zennelix.Entities.Service objects.</returns>
		public static TList<Service> Fill(IDataReader reader, TList<Service> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skipping rows consumes the reader. If it has start rows or fewer, rows comes
				// back unchanged and no entity is read.
				if (!reader.Read())
				{
					return rows; // not enough rows, just return
				}
			}
			// Stops after pageLength rows or at the end of the reader, whichever comes first. With
			// int.MaxValue it reads every remaining row.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				
                string key = null;
                
                Zennelix.Entities.Service c = null;
                if (DataRepository.Provider.UseEntityFactory)
                {
                    // The tracking key is "Service|" plus the ServiceID, so ServiceID 42 gives
                    // "Service|42". A null ServiceID gives "Service|0", which would share a key
                    // with a real row whose ID is 0.
                    key = new System.Text.StringBuilder("Service")
                    .Append("|").Append((reader.IsDBNull(reader.GetOrdinal("ServiceID")))?0:(int)reader["ServiceID"]).ToString();
                    // The same key returns the same instance, so one service read twice becomes
                    // one object appearing twice in rows.
                    c = EntityManager.LocateOrCreate<Service>(
                    key.ToString(), // EntityTrackingKey
                    "Service",  //Creational Type
                    DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
                    DataRepository.Provider.EnableEntityTracking); // Track this entity?
                }
                else
                {
				    // Without the entity factory, key stays null, so EntityTrackingKey is set to
				    // null further down.
				    c = new Zennelix.Entities.Service();
				}
				
				// Fields are overwritten only when tracking is off, the entity is newly Added, or
				// the load policy allows it: PreserveChanges refreshes only Unchanged entities,
				// and DiscardChanges refreshes Unchanged or Changed ones. Any other located entity
				// keeps its in-memory values but is still added to rows below.
				if (!DataRepository.Provider.EnableEntityTracking ||
                    c.EntityState == EntityState.Added || 
                    (DataRepository.Provider.EnableEntityTracking && 
                    (DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged ||
                    DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))))
                {
				    // Entity events are suppressed while the fields are assigned, so loading a row
				    // does not raise change events.
				    c.SuppressEntityEvents = true;
                    // Only ServiceNumber, Description and PhoneNumber2 are checked for DBNull. A
                    // DBNull in any other column makes its cast throw InvalidCastException.
                    c.ServiceID = (System.Int32)reader["ServiceID"];
					c.UserID = (System.Int32)reader["UserID"];
					c.CategoryID = (System.Int32)reader["CategoryID"];
					c.ServiceNumber = (reader.IsDBNull(reader.GetOrdinal("ServiceNumber")))?null:(System.String)reader["ServiceNumber"];
					c.Title = (System.String)reader["Title"];
					c.Description = (reader.IsDBNull(reader.GetOrdinal("Description")))?null:(System.String)reader["Description"];
					c.ServiceImage = (System.String)reader["ServiceImage"];
					c.PhoneNumber = (System.String)reader["PhoneNumber"];
					c.PhoneNumber2 = (reader.IsDBNull(reader.GetOrdinal("PhoneNumber2")))?null:(System.String)reader["PhoneNumber2"];
					c.Hits = (System.Int32)reader["Hits"];
					c.CommendTimes = (System.Int32)reader["CommendTimes"];
					c.Price = (System.Decimal)reader["Price"];
					c.State = (System.Byte)reader["State"];
					c.Enabled = (System.Boolean)reader["Enabled"];
					c.CreateTime = (System.DateTime)reader["CreateTime"];
					c.EntityTrackingKey = key;
					// AcceptChanges marks the loaded values as the saved state, so the entity does
					// not read as edited right after loading.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// Rows are appended, so anything already in rows stays in front of the new
				// entities.
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="Zennelix.Entities.Service"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="Zennelix.Entities.Service"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, Service entity)
		{
			// Only the reader's next row is used. If there is none, the entity is left untouched.
			// EntityTrackingKey is never set here.
			if (!reader.Read())
				return;
			
			entity.ServiceID = (System.Int32)reader["ServiceID"];
			entity.UserID = (System.Int32)reader["UserID"];
			entity.CategoryID = (System.Int32)reader["CategoryID"];
			entity.ServiceNumber = (reader.IsDBNull(reader.GetOrdinal("ServiceNumber")))?null:(System.String)reader["ServiceNumber"];
			entity.Title = (System.String)reader["Title"];
			entity.Description = (reader.IsDBNull(reader.GetOrdinal("Description")))?null:(System.String)reader["Description"];
			entity.ServiceImage = (System.String)reader["ServiceImage"];
			entity.PhoneNumber = (System.String)reader["PhoneNumber"];
			entity.PhoneNumber2 = (reader.IsDBNull(reader.GetOrdinal("PhoneNumber2")))?null:(System.String)reader["PhoneNumber2"];
			entity.Hits = (System.Int32)reader["Hits"];
			entity.CommendTimes = (System.Int32)reader["CommendTimes"];
			entity.Price = (System.Decimal)reader["Price"];
			entity.State = (System.Byte)reader["State"];
			entity.Enabled = (System.Boolean)reader["Enabled"];
			entity.CreateTime = (System.DateTime)reader["CreateTime"];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="Zennelix.Entities.Service"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="Zennelix.Entities.Service"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, Service entity)
		{
			// Only the first row of the first table is read. An empty table makes Rows[0] throw
			// IndexOutOfRangeException.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.ServiceID = (System.Int32)dataRow["ServiceID"];
			entity.UserID = (System.Int32)dataRow["UserID"];
			entity.CategoryID = (System.Int32)dataRow["CategoryID"];
			// DataRow returns DBNull.Value rather than null for empty columns, so the nullable
			// columns are tested with Convert.IsDBNull.
			entity.ServiceNumber = Convert.IsDBNull(dataRow["ServiceNumber"]) ? null : (System.String)dataRow["ServiceNumber"];
			entity.Title = (System.String)dataRow["Title"];
			entity.Description = Convert.IsDBNull(dataRow["Description"]) ? null : (System.String)dataRow["Description"];
			entity.ServiceImage = (System.String)dataRow["ServiceImage"];
			entity.PhoneNumber = (System.String)dataRow["PhoneNumber"];
			entity.PhoneNumber2 = Convert.IsDBNull(dataRow["PhoneNumber2"]) ? null : (System.String)dataRow["PhoneNumber2"];
			entity.Hits = (System.Int32)dataRow["Hits"];
			entity.CommendTimes = (System.Int32)dataRow["CommendTimes"];
			entity.Price = (System.Decimal)dataRow["Price"];
			entity.State = (System.Byte)dataRow["State"];
			entity.Enabled = (System.Boolean)dataRow["Enabled"];
			entity.CreateTime = (System.DateTime)dataRow["CreateTime"];
			// AcceptChanges resets the entity to unchanged, so values copied in here are not saved
			// back as edits.
			entity.AcceptChanges();
		}		
		#endregion
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="Service"/> object.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="Service"/> object.</param>
		/// <param name="deep">This parameter is ignored.</param>
		/// <param name="deepLoadType">Type of deep load</param>
		/// <param name="childTypes">Type array to deep load</param>
		/// <param name="innerList">Collection of all processed entities</param>
		internal override void DeepLoad(TransactionManager transactionManager, Zennelix.Entities.Service entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored rather than rejected.
			if (entity == null)
				return;
	
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			// Call Deep Load Method for each property type
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
		}
	
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the Zennelix.Entities.Service object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Zennelix.Entities.Service</param>
		internal override bool DeepSave(TransactionManager transactionManager, Zennelix.Entities.Service entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false without saving anything.
			if (entity == null)
				return false;
			
			// The entity itself is saved before any child handles run, so whatever it gets from
			// Save exists before children are handled.
			Save(transactionManager, entity);
		   Dictionary<Delegate, object> deepHandles = new Dictionary<Delegate, object>();

			// Call Deep Save Method for each property type
			foreach(KeyValuePair<Delegate, object> pair in deepHandles)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
			
			return true;
		}
		#endregion
	}
	
	
} // end namespace
