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
	/// This class is the base class for any <see cref="PaymentHistoryProviderBase"/> implementation.
	/// It exposes overridable properties and methods to enable developers to send parameters to
	///	stored procedures and the like.
	///</summary>
	public abstract class PaymentHistoryProviderBaseCore : EntityProviderBase<Zennelix.Entities.PaymentHistory, Zennelix.Entities.PaymentHistoryKey>
	{		
		#region Abstract methods
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="paymentID">Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public abstract bool Delete(TransactionManager transactionManager, System.Guid paymentID);
					

		/// <summary>
		/// Deletes a row from the DataSource using its Primary Key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		public override bool Delete(TransactionManager transactionManager, Zennelix.Entities.PaymentHistoryKey key)
		{
			// The key object carries only the GUID primary key, so deletion by key reduces to
			// deletion by PaymentID.
			return Delete(transactionManager, key.PaymentID);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="paymentID">Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public   bool Delete(System.Guid paymentID)
		{
			// A null transaction manager means the call runs outside any caller-supplied
			// transaction.
			return Delete(null, paymentID);
		}
		
		#endregion "Abstract methods"

		#region Delete Methods

		#endregion
		
		#region Get By Foreign Key Functions
		
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__Payment___9B556A387FEAFD3E index.
		///	Primary Key (Clustered)
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="paymentID">Primary Key.</param>
		/// <remarks> Based on the PK__Payment___9B556A387FEAFD3E index.</remarks>
		/// <returns>Returns an instance of Zennelix.Entities.PaymentHistory object.</returns>
		public abstract Zennelix.Entities.PaymentHistory GetByPaymentID(TransactionManager transactionManager, System.Guid paymentID, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__Payment___9B556A387FEAFD3E index.
		///	Primary Key (Clustered)
		/// </summary>
		/// <remarks>
		///		This method returns an instance of Zennelix.Entities.PaymentHistory.
		///		Call GetByPaymentID(System.Guid _paymentID) instead.
		///		 Based on the PK__Payment___9B556A387FEAFD3E index.
		/// </remarks>
		/// <param name="key">Primary Key.</param>
		/// <returns>Zennelix.Entities.PaymentHistory instance.</returns>
		public override Zennelix.Entities.PaymentHistory Get(TransactionManager transactionManager, Zennelix.Entities.PaymentHistoryKey key, int start, int pageLength)		
		{
			// Paging arguments pass straight through; with a primary-key lookup at most one row
			// can match.
			return GetByPaymentID(transactionManager, key.PaymentID, start, pageLength);
		}
							
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__Payment___9B556A387FEAFD3E index.
		///	Primary Key (Clustered)
		/// </summary>
		/// <remarks> Based on the PK__Payment___9B556A387FEAFD3E index.</remarks>
		/// <returns>Returns an instance of Zennelix.Entities.PaymentHistory object.</returns>		
		public   Zennelix.Entities.PaymentHistory GetByPaymentID(System.Guid paymentID)
		{
			// The count is discarded here; it is seeded only because an out argument must be a
			// definite variable before the call.
			int count = -1;
			// Start 0 with int.MaxValue as page length asks for every matching row, which for this
			// key is at most one.
			return GetByPaymentID(null,paymentID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__Payment___9B556A387FEAFD3E index.
		///	Primary Key (Clustered)
		/// </summary>
		/// <remarks> Based on the PK__Payment___9B556A387FEAFD3E index.</remarks>
		/// <returns>Returns an instance of Zennelix.Entities.PaymentHistory object.</returns>
		public   Zennelix.Entities.PaymentHistory GetByPaymentID(System.Guid paymentID, int start, int pageLength)
		{
			int count = -1;
			return GetByPaymentID(null, paymentID, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__Payment___9B556A387FEAFD3E index.
		///	Primary Key (Clustered)
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks> Based on the PK__Payment___9B556A387FEAFD3E index.</remarks>
		/// <returns>Returns an instance of Zennelix.Entities.PaymentHistory object.</returns>
		public   Zennelix.Entities.PaymentHistory GetByPaymentID(TransactionManager transactionManager, System.Guid paymentID)
		{
			int count = -1;
			return GetByPaymentID(transactionManager, paymentID, 0, int.MaxValue, out count);		
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__Payment___9B556A387FEAFD3E index.
		///	Primary Key (Clustered)
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks> Based on the PK__Payment___9B556A387FEAFD3E index.</remarks>
		/// <returns>Returns an instance of Zennelix.Entities.PaymentHistory object.</returns>
		public   Zennelix.Entities.PaymentHistory GetByPaymentID(TransactionManager transactionManager, System.Guid paymentID, int start, int pageLength)
		{
			int count = -1;
			return GetByPaymentID(transactionManager, paymentID, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__Payment___9B556A387FEAFD3E index.
		///	Primary Key (Clustered)
		/// </summary>
		/// <remarks> Based on the PK__Payment___9B556A387FEAFD3E index.</remarks>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of Zennelix.Entities.PaymentHistory object.</returns>
		public   Zennelix.Entities.PaymentHistory GetByPaymentID(System.Guid paymentID, int start, int pageLength, out int count)
		{
			return GetByPaymentID(null, paymentID, start, pageLength, out count);			
		}		
		#endregion
		

		#region Custom Get By Methods
		#endregion
		
		#region Fetch By Paged Methods
		
		#endregion
	
		#region Helper Functions

		/// <summary>
		/// Fill a TList&lt;PaymentHistory&gt; From a DataReader.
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
		public static TList<PaymentHistory> Fill(IDataReader reader, TList<PaymentHistory> rows, int start, int pageLength)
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
                PaymentHistory entity = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name, a bar and the GUID in its default string
					// form, so every payment row gets its own key.
					StringBuilder sb = new StringBuilder("PaymentHistory");
					sb.Append("|");
		            // A null PaymentID becomes Guid.Empty in the key only; the later cast of the
		            // same column does not accept null.
		            sb.Append((reader.IsDBNull(reader.GetOrdinal("PaymentID")))?Guid.Empty:(System.Guid)reader["PaymentID"]).ToString();
					entityTrackingKey = sb.ToString();
					
					// With tracking on, a row whose key is already tracked returns the existing
					// instance, so duplicates in a result share one object.
					entity = EntityManager.LocateOrCreate<PaymentHistory>(
					sb.ToString(),
					"PaymentHistory",
					entityCreationFactoryType,
					enableEntityTracking);
				}
				else
				{
					entity = new PaymentHistory();
				}
				// Tracked entities are overwritten only when the load policy allows it:
				// PreserveChanges keeps Changed entities, DiscardChanges overwrites them, and
				// Deleted entities are never overwritten while tracking is on.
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
					
                    entity.PaymentID = (System.Guid)reader["PaymentID"];
                    // OriginalPaymentID records the key as loaded, so a later change to PaymentID
                    // can still locate the stored row.
                    entity.OriginalPaymentID = entity.PaymentID;
					// PaymentType and PaymentCurrency are stored as single bytes; a column of any
					// other numeric type fails this unboxing cast.
					entity.PaymentType = (System.Byte)reader["PaymentType"];
					// OrderID and Remark are the only nullable columns read here; every other
					// direct cast throws on a database null.
					entity.OrderID = (reader.IsDBNull(reader.GetOrdinal("OrderID")))?null:(System.String)reader["OrderID"];
					entity.PaymentTime = (System.DateTime)reader["PaymentTime"];
					entity.PaymentCurrency = (System.Byte)reader["PaymentCurrency"];
					entity.UserID = (System.Int32)reader["UserID"];
					entity.Amount = (System.Decimal)reader["Amount"];
					entity.Balance = (System.Decimal)reader["Balance"];
					entity.Remark = (reader.IsDBNull(reader.GetOrdinal("Remark")))?null:(System.String)reader["Remark"];
					entity.IsPrepay = (System.Boolean)reader["IsPrepay"];
					entity.State = (System.Boolean)reader["State"];
					entity.CreateTime = (System.DateTime)reader["CreateTime"];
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
		/// Refreshes the <see cref="Zennelix.Entities.PaymentHistory"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="Zennelix.Entities.PaymentHistory"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, Zennelix.Entities.PaymentHistory entity)
		{
			// An empty result leaves the entity untouched rather than clearing it.
			if (!reader.Read()) return;
			
			entity.PaymentID = (System.Guid)reader["PaymentID"];
			// Resetting OriginalPaymentID to the stored value makes the reloaded key the basis for
			// later updates.
			entity.OriginalPaymentID = (System.Guid)reader["PaymentID"];
			entity.PaymentType = (System.Byte)reader["PaymentType"];
			entity.OrderID = (reader.IsDBNull(reader.GetOrdinal("OrderID")))?null:(System.String)reader["OrderID"];
			entity.PaymentTime = (System.DateTime)reader["PaymentTime"];
			entity.PaymentCurrency = (System.Byte)reader["PaymentCurrency"];
			entity.UserID = (System.Int32)reader["UserID"];
			entity.Amount = (System.Decimal)reader["Amount"];
			entity.Balance = (System.Decimal)reader["Balance"];
			entity.Remark = (reader.IsDBNull(reader.GetOrdinal("Remark")))?null:(System.String)reader["Remark"];
			entity.IsPrepay = (System.Boolean)reader["IsPrepay"];
			entity.State = (System.Boolean)reader["State"];
			entity.CreateTime = (System.DateTime)reader["CreateTime"];
			entity.AcceptChanges();
		}

		/// <summary>
		/// Refreshes the <see cref="Zennelix.Entities.PaymentHistory"/> object from the first row of the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="Zennelix.Entities.PaymentHistory"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, Zennelix.Entities.PaymentHistory entity)
		{
			// Only the first row of the first table is used; an empty table throws instead of
			// returning quietly.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.PaymentID = (System.Guid)dataRow["PaymentID"];
			entity.OriginalPaymentID = (System.Guid)dataRow["PaymentID"];
			entity.PaymentType = (System.Byte)dataRow["PaymentType"];
			// DataRow values hold DBNull rather than null, hence Convert.IsDBNull instead of the
			// reader's ordinal check.
			entity.OrderID = Convert.IsDBNull(dataRow["OrderID"]) ? null : (System.String)dataRow["OrderID"];
			entity.PaymentTime = (System.DateTime)dataRow["PaymentTime"];
			entity.PaymentCurrency = (System.Byte)dataRow["PaymentCurrency"];
			entity.UserID = (System.Int32)dataRow["UserID"];
			entity.Amount = (System.Decimal)dataRow["Amount"];
			entity.Balance = (System.Decimal)dataRow["Balance"];
			entity.Remark = Convert.IsDBNull(dataRow["Remark"]) ? null : (System.String)dataRow["Remark"];
			entity.IsPrepay = (System.Boolean)dataRow["IsPrepay"];
			entity.State = (System.Boolean)dataRow["State"];
			entity.CreateTime = (System.DateTime)dataRow["CreateTime"];
			entity.AcceptChanges();
		}

		#endregion
		
		#region DeepLoad methods

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="Zennelix.Entities.PaymentHistory"/> object to load.</param>
		/// <param name="deep">Boolean. True = Deep Load, False = Shallow Load</param>
		/// <param name="deepLoadType">Type of DeepLoad (Full, Shallow, ByPassCollections, Excluded)</param>
		/// <param name="childTypes">PaymentHistory Type Array To Include or Exclude from Load</param>
		/// <param name="innerList">Collection of all objects in the object graph used to 
		/// prevent infinite recursion in DeepLoads (Avoid Circular References).</param>
		internal override void DeepLoad(TransactionManager transactionManager, Zennelix.Entities.PaymentHistory entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null) 
				return;

		// Iterate through all the relations
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			// PaymentHistory has no child relations here, so the dictionary stays empty and this
			// loop never runs.
			foreach( KeyValuePair<Delegate, object> pair in deepHandles.Values )
			{
				pair.Key.DynamicInvoke( pair.Value as object[] );
			} // end foreach
			deepHandles = null;	
		}
		
				
		#endregion DeepLoad methods
		
		#region DeepSave methods
		
		/// <summary>
		/// Deep Save the entire object graph of the Zennelix.Entities.PaymentHistory object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Zennelix.Entities.PaymentHistory instance</param>
		/// <param name="deepSaveType">Type of DeepSave (Full, Shallow, ByPassCollections, Excluded)</param>
		/// <param name="childTypes">PaymentHistory Type Array To Include or Exclude from Save</param>
		/// <param name="innerList">Collection of all objects in the object graph used to 
		/// prevent infinite recursion in DeepSaves (Avoid Circular References).</param>
		/// <returns>Success or Failure</returns>
		internal override bool DeepSave(TransactionManager transactionManager, Zennelix.Entities.PaymentHistory entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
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
	
#if DUPLICATE
	/// <summary>
	/// This class is the base class for any <see cref="PaymentHistoryProviderBase"/> implementation.
	/// Use to expose overridable properties and methods to enable developers to send parameters to
	///	stored procedures and the like.
	///</summary>
	public abstract class PaymentHistoryProviderBase : PaymentHistoryProviderBaseCore
	{
	}
#endif
}

#region PaymentHistoryFilterBuilder

namespace Zennelix.Data.Bases
{
	///<summary>
	/// This class is used to filter PaymentHistory entity objects.
	///	The Where properties are of type system.string.
	///</summary>
	[CLSCompliant(true)]
	public class PaymentHistoryFilterBuilder : SqlFilterBuilder<PaymentHistoryColumn>
	{
	#region Constructors
		///<summary>
		/// Initializes a new instance of the PaymentHistoryFilterBuilder class.
		///</summary>
		public PaymentHistoryFilterBuilder() : base() { }
		
		///<summary>
		/// Initializes a new instance of the PaymentHistoryFilterBuilder class.
		///</summary>
		public PaymentHistoryFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		///<summary>
		/// Initializes a new instance of the PaymentHistoryFilterBuilder class.
		///</summary>
		public PaymentHistoryFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	#endregion
	}
	

	///<summary>
	/// This class is used Parametized Queries to filter PaymentHistory entity objects.
	///	The Where properties are of TextSearch class.
	///</summary>
	[CLSCompliant(true)]
	public class PaymentHistoryParameterBuilder : ParameterizedSqlFilterBuilder<PaymentHistoryColumn>
	{
	#region Constructors
		///<summary>
		/// Initializes a new instance of the PaymentHistoryParameterBuilder class.
		///</summary>
		public PaymentHistoryParameterBuilder() : base() { }
		
		///<summary>
		/// Initializes a new instance of the PaymentHistoryParameterBuilder class.
		///</summary>
		public PaymentHistoryParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		///<summary>
		/// Initializes a new instance of the PaymentHistoryParameterBuilder class.
		///</summary>
		public PaymentHistoryParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
	#endregion
	}
	

} // end namespace
#endregion
