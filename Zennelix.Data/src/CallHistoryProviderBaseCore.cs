#region Using Directives

using System;
using System.Collections.Generic;
using System.Configuration.Provider;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;

using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Entities.Validation;

#endregion

namespace Zennelix.Data.Bases
{
	#region CallHistoryProviderBaseCore

	///<summary>
	/// This class is the base class for any <see cref="CallHistoryProviderBase"/> implementation.
	/// </summary>
	public abstract class CallHistoryProviderBaseCore : EntityProviderBase<Zennelix.Entities.CallHistory, Zennelix.Entities.CallHistoryKey>
	{		
		#region Delete

		///<summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="pkid">Descptn  </param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 pkid);


		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Zennelix.Entities.CallHistoryKey key)
		{
			// Unwraps the composite key. PKID is the only key column.
			return Delete(transactionManager, key.PKID);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="pkid">Descptn  </param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 pkid)
		{
			// A null transaction manager means the call runs outside any caller-managed
			// transaction.
			return Delete(null, pkid);
		}
		
		#endregion Delete
		
		#region Get By Index Functions
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <returns>Returns an instance of Zennelix.Entities.CallHistory"/> class.</returns>
		public override Zennelix.Entities.CallHistory Get(TransactionManager transactionManager, Zennelix.Entities.CallHistoryKey key, int start, int pageLength)
		{
			// The single-row lookup is forwarded with the caller's paging arguments.
			return GetByPKID(transactionManager, key.PKID, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_CallHistory_1 index.
		/// </summary>
		/// <param name="pkid">Descptn  </param>
		/// <returns>Returns an instance of <see cref="Zennelix.Entities.CallHistory"/> class.</returns>
		public Zennelix.Entities.CallHistory GetByPKID(System.Int32 pkid)
		{
			int count = -1;
			// A page length of int.MaxValue with start 0 reads every matching row. The count
			// output is discarded.
			return GetByPKID(null, pkid, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_CallHistory_1 index.
		/// </summary>
		/// <param name="pkid">Descptn  </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="Zennelix.Entities.CallHistory"/> class.</returns>
		public Zennelix.Entities.CallHistory GetByPKID(System.Int32 pkid, int start, int pageLength)
		{
			int count = -1;
			// The count is thrown away. Use the overload with out count when the total is needed.
			return GetByPKID(null, pkid, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_CallHistory_1 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
		/// <param name="pkid">Descptn  </param>
		/// <returns>Returns an instance of <see cref="Zennelix.Entities.CallHistory"/> class.</returns>
		public Zennelix.Entities.CallHistory GetByPKID(TransactionManager transactionManager, System.Int32 pkid)
		{
			int count = -1;
			// Reads all rows inside the given transaction and discards the count.
			return GetByPKID(transactionManager, pkid, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_CallHistory_1 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
		/// <param name="pkid">Descptn  </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="Zennelix.Entities.CallHistory"/> class.</returns>
		public Zennelix.Entities.CallHistory GetByPKID(TransactionManager transactionManager, System.Int32 pkid, int start, int pageLength)
		{
			int count = -1;
			// Passes the paging through unchanged and discards the count.
			return GetByPKID(transactionManager, pkid, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_CallHistory_1 index.
		/// </summary>
		/// <param name="pkid">Descptn  </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of <see cref="Zennelix.Entities.CallHistory"/> class.</returns>
		public Zennelix.Entities.CallHistory GetByPKID(System.Int32 pkid, int start, int pageLength, out int count)
		{
			// Runs without a transaction manager.
			return GetByPKID(null, pkid, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Fill a TList&lt; CallHistory&gt; from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The reader to read the rows from.</param>
		/// <param name="rows">The collection of data to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public static TList<CallHistory> Fill(IDataReader reader, TList<CallHistory> rows, int start, int pageLength)
		{
			// Skips the first start rows. If the reader runs out first, the list comes back with
			// nothing added.
			for (int i = 0; i < start; i++) { if (!reader.Read()) { return rows; } }; 


			
			// Reads at most pageLength rows. It stops early when the reader has no more rows, so a
			// short last page is normal.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break;
								
				string key = null;
				CallHistory entity = null;
				
				// With the entity factory on, rows with the same PKID go to one shared tracked
				// instance instead of a new object per read.
				if (DataRepository.Provider.UseEntityFactory)
				{
					// Builds the tracking key as type name, a bar and PKID, for example
					// "CallHistory|42". A null PKID gives "CallHistory|0".
					key = new System.Text.StringBuilder("CallHistory")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("PKID")))?(int)0:(System.Int32)reader["PKID"]).ToString();	
											
					// The key, the creational type name, the factory type and the tracking flag
					// all come from the current provider settings. Changing them at runtime
					// changes which instance a row resolves to.
					entity = EntityManager.LocateOrCreate<CallHistory>(
					key.ToString(), // EntityTrackingKey
					"CallHistory",  //Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking); // Track this entity?
				} 
				else 
				{
					// build the entity object
					entity = new CallHistory();
				}
					
				// Fields are overwritten only when tracking is off, the entity is newly added, or
				// the load policy allows it. Under PreserveChanges a Changed entity keeps its
				// local edits. Under DiscardChanges both Unchanged and Changed entities are
				// reloaded. Any other state is left as it is.
				if (!DataRepository.Provider.EnableEntityTracking ||
					(entity.EntityState == EntityState.Added) || 
					(DataRepository.Provider.EnableEntityTracking &&	 
					((DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && entity.EntityState == EntityState.Unchanged) ||
					(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (entity.EntityState == EntityState.Unchanged || entity.EntityState == EntityState.Changed))										
					))
				)
				{
					// suppress the events while we set the properties so that we don't break the entity events
					entity.SuppressEntityEvents = true;
					
					// The plain casts here are for columns read as non-nullable. A DBNull in any
					// of them throws InvalidCastException. Only the four columns checked with
					// IsDBNull may be null.
					entity.PKID = (System.Int32)reader["PKID"];
					entity.UserID = (System.Int32)reader["UserID"];
					entity.UserPhoneNumber = (System.String)reader["UserPhoneNumber"];
					entity.ServiceID = (System.Int32)reader["ServiceID"];
					entity.ServicePhoneNumber = (System.String)reader["ServicePhoneNumber"];
					entity.SequenceNumber = (reader.IsDBNull(reader.GetOrdinal("SequenceNumber")))?null:(System.String)reader["SequenceNumber"];
					entity.Price = (System.Decimal)reader["Price"];
					entity.Remark = (reader.IsDBNull(reader.GetOrdinal("Remark")))?null:(System.String)reader["Remark"];
					entity.StartTime = (System.DateTime)reader["StartTime"];
					// EndTime is nullable, which allows a record with no end time.
					entity.EndTime = (reader.IsDBNull(reader.GetOrdinal("EndTime")))?null:(System.DateTime?)reader["EndTime"];
					entity.Status = (System.Byte)reader["Status"];
					entity.Cause = (reader.IsDBNull(reader.GetOrdinal("Cause")))?null:(System.String)reader["Cause"];
					entity.CreateTime = (System.DateTime)reader["CreateTime"];
					// The key is null when the entity factory is off, so such entities carry no
					// tracking key.
					entity.EntityTrackingKey = key;
				    // Marks the freshly loaded values as the baseline, so they are not treated as
				    // pending edits on the next save.
				    entity.AcceptChanges();
				    entity.SuppressEntityEvents = false;
				    
				} //end if op == load
		   
				// The entity is added even when its fields were left untouched. The list therefore
				// holds one item per row read, including entities that kept local changes.
				rows.Add(entity);
			} // end for
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="Zennelix.Entities.CallHistory"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		public static void RefreshEntity(IDataReader reader,Zennelix.Entities.CallHistory entity)
		{
			// Consumes exactly one row. With no row the entity is left untouched and keeps its
			// current change state.
			if(!reader.Read())
				return;
			
			// Uses the same column mapping as Fill, so a column change must be made in all three
			// places. Unlike Fill, this does not set EntityTrackingKey.
			entity.PKID = (System.Int32)reader["PKID"];
					entity.UserID = (System.Int32)reader["UserID"];
					entity.UserPhoneNumber = (System.String)reader["UserPhoneNumber"];
					entity.ServiceID = (System.Int32)reader["ServiceID"];
					entity.ServicePhoneNumber = (System.String)reader["ServicePhoneNumber"];
					entity.SequenceNumber = (reader.IsDBNull(reader.GetOrdinal("SequenceNumber")))?null:(System.String)reader["SequenceNumber"];
					entity.Price = (System.Decimal)reader["Price"];
					entity.Remark = (reader.IsDBNull(reader.GetOrdinal("Remark")))?null:(System.String)reader["Remark"];
					entity.StartTime = (System.DateTime)reader["StartTime"];
					entity.EndTime = (reader.IsDBNull(reader.GetOrdinal("EndTime")))?null:(System.DateTime?)reader["EndTime"];
					entity.Status = (System.Byte)reader["Status"];
					entity.Cause = (reader.IsDBNull(reader.GetOrdinal("Cause")))?null:(System.String)reader["Cause"];
					entity.CreateTime = (System.DateTime)reader["CreateTime"];
			// Resets the change state so the refreshed values count as persisted.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="Zennelix.Entities.CallHistory"/> object from the <see cref="DataSet"/>.
		/// </summary>
		public static void RefreshEntity(DataSet dataSet, Zennelix.Entities.CallHistory entity)
		{
			// Needs at least one table with at least one row; an empty result throws on this
			// index. Only the first row is used.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.PKID = (System.Int32)dataRow["PKID"];
						entity.UserID = (System.Int32)dataRow["UserID"];
						entity.UserPhoneNumber = (System.String)dataRow["UserPhoneNumber"];
						entity.ServiceID = (System.Int32)dataRow["ServiceID"];
						entity.ServicePhoneNumber = (System.String)dataRow["ServicePhoneNumber"];
						// In a DataRow, null columns come back as DBNull, hence the
						// Convert.IsDBNull checks on the nullable fields.
						entity.SequenceNumber = (Convert.IsDBNull(dataRow["SequenceNumber"]))?null:(System.String)dataRow["SequenceNumber"];
						entity.Price = (System.Decimal)dataRow["Price"];
						entity.Remark = (Convert.IsDBNull(dataRow["Remark"]))?null:(System.String)dataRow["Remark"];
						entity.StartTime = (System.DateTime)dataRow["StartTime"];
						entity.EndTime = (Convert.IsDBNull(dataRow["EndTime"]))?null:(System.DateTime?)dataRow["EndTime"];
						entity.Status = (System.Byte)dataRow["Status"];
						entity.Cause = (Convert.IsDBNull(dataRow["Cause"]))?null:(System.String)dataRow["Cause"];
						entity.CreateTime = (System.DateTime)dataRow["CreateTime"];
			// Resets the change state after the copy, as in the reader overload.
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object graph, which can have 
		/// negative effects on memory. Typically the performance using the DeepLoad is significantly better, because there are less database 
		/// hits. Standard OR mapping associated with other patterns cause many trips to database to retreive an entire object graph.
		/// 
		/// DeepLoad will not walk back up the object graph if it comes across an object that has already been loaded.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">Zennelix.Entities.CallHistory"/> object.</param>
		/// <param name="deepLoadType">Type of deep load operation.</param>
		/// <param name="childTypes">Array of <see cref="Type"/> objects.</param>
		/// <param name="innerList"><see cref="DeepSession"/> object which tracks all previously loaded entities in the object graph.</param>
		internal override void DeepLoad(TransactionManager transactionManager, Zennelix.Entities.CallHistory entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity is a no-op, so callers may pass optional references.
			if(entity == null)
				return;
			
			Dictionary < string, KeyValuePair <Delegate, object> > deepHandles = new Dictionary < string, KeyValuePair <Delegate, object> >();
			
			foreach(KeyValuePair <Delegate, object> handle in deepHandles.Values)
			{
				handle.Key.DynamicInvoke( handle.Value as object[]);
			}
						
			deepHandles = null;

			
		}//end DeepLoad
		
		
		/// <summary>
		/// Deep Save the entire object graph of the Zennelix.Entities.CallHistory object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepSave with Recursion and traverse an entire object graph, which can have 
		/// negative effects on performance as it runs it against the database. Standard OR mapping associated with other patterns cause many trips 
		/// to database to retreive an entire object graph.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">Zennelix.Entities.CallHistory"/> object.</param>
		/// <param name="deepSaveType">Type of deep save operation.</param>
		/// <param name="childTypes">Array of <see cref="Type"/> objects.</param>
		/// <param name="innerList"><see cref="DeepSession"/> object which tracks all previously loaded entities in the object graph.</param>
		internal override bool DeepSave(TransactionManager transactionManager, Zennelix.Entities.CallHistory entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			if(entity == null)
				return false;
			
			// The entity itself is always saved first, before any child handles run, so children
			// can rely on its key.
			Save(transactionManager, entity);

			Dictionary<Delegate, object> deepHandles = new Dictionary<Delegate, object>();			

			foreach(KeyValuePair < Delegate, object > handle in deepHandles)
			{
				handle.Key.DynamicInvoke(handle.Value as object[]);
			}
						
			deepHandles = null;
			
			// Returns false only for a null entity. A failing Save surfaces as an exception, not
			// as false.
			return true;
		}//end DeepSave
		
		#endregion Helper Functions
		
		#region CallHistoryProviderBaseCore Methods

        #region GetByPKID

        /// <summary>
        /// 	Gets rows from the datasource based on the PK_CallHistory_1 index.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
        /// <param name="pkid">Descptn  </param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">Number of rows in the DataSource.</param>
        public abstract Zennelix.Entities.CallHistory GetByPKID(TransactionManager transactionManager, System.Int32 pkid, int start, int pageLength, out int count);

		#endregion "GetByPKID"

				
		#endregion
	}//End Class

	#endregion

	#region CallHistoryFilterBuilder

	/// <summary>
	/// A strongly-typed collection of <see cref="Zennelix.Entities.CallHistory"/> instances.
	/// </summary>
	[CLSCompliant(true)]
	public class CallHistoryFilterBuilder : SqlFilterBuilder<CallHistoryColumn>
	{
		#region Constructors

		/// <summary>
		///  Initializes a new instance of the <see cref="CallHistoryFilterBuilder"/> class.
		/// </summary>
		public CallHistoryFilterBuilder() : base() { }

		/// <summary>
		///  Initializes a new instance of the <see cref="CallHistoryFilterBuilder"/> class.
		/// </summary>
		public CallHistoryFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		///  Initializes a new instance of the <see cref="CallHistoryFilterBuilder"/> class.
		/// </summary>
		public CallHistoryFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion
	} //End Class

	#endregion

	#region CallHistoryParameterBuilder

	/// <summary>
	/// A strongly-typed collection of <see cref="Zennelix.Entities.CallHistory"/> instances.
	/// </summary>
	[CLSCompliant(true)]
	public class CallHistoryParameterBuilder : ParameterizedSqlFilterBuilder<CallHistoryColumn>
	{
		#region Constructors

		/// <summary>
		///  Initializes a new instance of the <see cref="CallHistoryFilterBuilder"/> class.
		/// </summary>
		public CallHistoryParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="CallHistoryFilterBuilder"/> class.
		/// </summary>
		public CallHistoryParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="CallHistoryFilterBuilder"/> class.
		/// </summary>
		public CallHistoryParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion
	} //End Class

	#endregion

} // end namespace
