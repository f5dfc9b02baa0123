using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using Zennelix;
using Zennelix.Data;
using Zennelix.Data.Bases;
using System.Collections.Generic;
using Zennelix.Entities;

namespace Zennelix.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="IUserProviderBase"/> implementation.
	/// It exposes predefined Select method based on index.
	///</summary>
	///<remarks>
	///</remarks>
	public abstract class IUserProviderBaseCore : EntityProviderBase<Zennelix.Entities.IUser, Zennelix.Entities.IUserKey>
	{		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Deletes a row from the DataSource, based on the index PK_IUser index.
		/// </summary>
		/// <param name="pkid"></param>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(System.Guid pkid)
		{
			// A null TransactionManager runs the delete without a caller-supplied transaction.
			return Delete(null, pkid);
		}

		/// <summary>
		/// 	Deletes a row from the DataSource, based on the index PK_IUser index.
		/// </summary>
		/// <param name="pkid"></param>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Guid pkid);

		/// <summary>
		/// 	Deletes a row from the DataSource, based on the index PK_IUser index.
		/// </summary>
		/// <param name="key"></param>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, Zennelix.Entities.IUserKey key)
		{
			// The composite key is reduced to its single PKID column. A null key throws before any
			// database call.
			return Delete(transactionManager, key.PKID);
		}

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> to use.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="Zennelix.Entities.IUser"/> class.</returns>
		public override Zennelix.Entities.IUser Get(TransactionManager transactionManager, Zennelix.Entities.IUserKey key, int start, int pageLength)
		{
			// Paging arguments are passed through unchanged, and the total count is discarded.
			return GetByPKID(transactionManager, key.PKID, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_IUser index.
		/// </summary>
		/// <param name="pkid"></param>
		/// <returns>Returns an instance of the <see cref="Zennelix.Entities.IUser"/> class.</returns>
		public Zennelix.Entities.IUser GetByPKID(System.Guid pkid)
		{
			// The count is only a required out argument, and its value is discarded here.
			int count = -1;
			// A start of 0 with int.MaxValue as page length means no paging: every matching row is
			// read.
			return GetByPKID(null,pkid, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_IUser index.
		/// </summary>
		/// <param name="pkid"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>Returns an instance of the <see cref="Zennelix.Entities.IUser"/> class.</returns>
		public Zennelix.Entities.IUser GetByPKID(System.Guid pkid, int start, int pageLength)
		{
			// The count is discarded, so callers that need the total row count must use the
			// overload with out count.
			int count = -1;
			return GetByPKID(null, pkid, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the PK_IUser index.
		/// </summary>
		/// <param name="pkid"></param>
		/// <returns>Returns an instance of the <see cref="Zennelix.Entities.IUser"/> class.</returns>
		public Zennelix.Entities.IUser GetByPKID(TransactionManager transactionManager, System.Guid pkid)
		{
			// No paging, as in the overload without a transaction, but inside the given
			// TransactionManager.
			int count = -1;
			return GetByPKID(transactionManager,pkid, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_IUser index.
		/// </summary>
		/// <param name="pkid"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>Returns an instance of the <see cref="Zennelix.Entities.IUser"/> class.</returns>
		public Zennelix.Entities.IUser GetByPKID(TransactionManager transactionManager, System.Guid pkid, int start, int pageLength)
		{
			// The count is discarded here as well.
			int count = -1;
			return GetByPKID(transactionManager, pkid, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_IUser index.
		/// </summary>
		/// <param name="pkid"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>Returns an instance of the <see cref="Zennelix.Entities.IUser"/> class.</returns>
		public Zennelix.Entities.IUser GetByPKID(System.Guid pkid, int start, int pageLength, out int count)
		{
			// A null TransactionManager means the call runs without a caller-supplied transaction.
			return GetByPKID(null, pkid, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_IUser index.
		/// </summary>
		/// <param name="pkid"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>Returns an instance of the <see cref="Zennelix.Entities.IUser"/> class.</returns>
		public abstract Zennelix.Entities.IUser GetByPKID(TransactionManager transactionManager, System.Guid pkid, int start, int pageLength, out int count);
		
		#endregion "Get By Index Functions"
	
		#region Fill Methods
		
		/// <summary>
		/// Fill a TList&lt;IUser&gt; From a DataReader
		/// </summary>
		/// <param name="reader">The source <see cref="System.Data.IDataReader"/> to read from.</param>
		/// <param name="rows">The <see cref="TList&lt;IUser&gt;"/> to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList&lt;IUser&gt;"/>.</returns>
		/// <remarks></remarks>
		public static Zennelix.Entities.TList<IUser> Fill(IDataReader reader, Zennelix.Entities.TList<IUser> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Rows before start are read and thrown away. If the reader holds fewer than start
				// rows, rows is returned unchanged, with nothing added.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// This reads at most pageLength rows after the skipped ones. For example, start 10 and
			// pageLength 5 take the zero-based rows 10 to 14.
			for (int i = 0; i < pageLength; i++)
			{
				// A short last page ends the loop early. It is not an error.
				if (!reader.Read())
					break; // we are done

				// The key stays null when no entity factory is used, so such entities get a null
				// EntityTrackingKey.
				string key = null;

				Zennelix.Entities.IUser c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key has the form "IUser|" followed by the PKID. A null PKID
					// falls back to Guid.Empty in the key.
					key = new System.Text.StringBuilder("IUser")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("PKID")))?(System.Guid.Empty):(System.Guid)reader["PKID"]).ToString();
					// This may return an instance that is already tracked under the same key, so
					// the same row yields the same object across loads.
					c = Zennelix.Entities.EntityManager.LocateOrCreate<Zennelix.Entities.IUser>(
					key.ToString(), // EntityTrackingKey
					"IUser",  //Provider Key
					DataRepository.Provider.EntityCreationalFactoryType, // Creational Type
					DataRepository.Provider.EnableEntityTracking); // Tracking Enabled
				}
				else
				{
					// Without the factory, every row gets a fresh untracked instance.
					c = new Zennelix.Entities.IUser();
				}
				
                // This decides whether database values may overwrite the instance. Untracked and
                // Added instances are always overwritten. Under PreserveChanges only Unchanged
                // ones are overwritten. Under DiscardChanges, Changed ones are overwritten too.
                // Any other state keeps its in-memory values.
                if (!DataRepository.Provider.EnableEntityTracking ||
				    c.EntityState == EntityState.Added ||
				    (DataRepository.Provider.EnableEntityTracking &&
				     ((DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
				      ||
				      (DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))
				     )
				    )
					)
				{
					
					// Events are suppressed while the columns are copied, so that loading does not
					// raise change notifications.
					c.SuppressEntityEvents = true;
					// Columns without an IsDBNull check are treated as NOT NULL. A DBNull value
					// there throws InvalidCastException.
					c.PKID = (System.Guid)reader["PKID"];
					// OriginalPKID records the key as loaded, so a later change to PKID can still
					// find the stored row.
					c.OriginalPKID = c.PKID;
					// Nullable columns map DBNull to null rather than failing the cast.
					c.UserID = (reader.IsDBNull(reader.GetOrdinal("UserID")))?(null):((System.Int32?)reader["UserID"]);
					c.IUserID = (System.String)reader["IUserID"];
					c.IUserName = (reader.IsDBNull(reader.GetOrdinal("IUserName")))?(null):((System.String)reader["IUserName"]);
					c.Password = (System.String)reader["Password"];
					c.Balance = (reader.IsDBNull(reader.GetOrdinal("Balance")))?(null):((System.Decimal?)reader["Balance"]);
					c.SystemSettingID = (System.Guid)reader["SystemSettingID"];
					c.CreateTime = (reader.IsDBNull(reader.GetOrdinal("CreateTime")))?(null):((System.DateTime?)reader["CreateTime"]);
					// This overwrites any earlier key with the one built above, which is null when
					// no factory is used.
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the unchanged baseline. It
					// must come after all the assignments.
					c.AcceptChanges();
					// Events are re-enabled only after AcceptChanges, so the state reset raises no
					// notifications.
					c.SuppressEntityEvents = false;
				}
				// The instance is added even when the load policy kept its in-memory values.
				rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="Zennelix.Entities.IUser"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="System.Data.IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="Zennelix.Entities.IUser"/> object to refresh.</param>
		/// <remarks>Refreshes the object from the <see cref="System.Data.IDataReader"/>.</remarks>
		public static void RefreshEntity(IDataReader reader, Zennelix.Entities.IUser entity)
		{
			// This consumes exactly one row. If the reader is empty, the entity is left untouched.
			if (!reader.Read()) return;
			
			// Unlike Fill, this does not suppress entity events or set EntityTrackingKey.
			entity.PKID = (System.Guid)reader["PKID"];
			entity.OriginalPKID = (System.Guid)reader["PKID"];
			entity.UserID = (reader.IsDBNull(reader.GetOrdinal("UserID")))?null:(System.Int32?)reader["UserID"];
			entity.IUserID = (System.String)reader["IUserID"];
			entity.IUserName = (reader.IsDBNull(reader.GetOrdinal("IUserName")))?null:(System.String)reader["IUserName"];
			entity.Password = (System.String)reader["Password"];
			entity.Balance = (reader.IsDBNull(reader.GetOrdinal("Balance")))?null:(System.Decimal?)reader["Balance"];
			entity.SystemSettingID = (System.Guid)reader["SystemSettingID"];
			entity.CreateTime = (reader.IsDBNull(reader.GetOrdinal("CreateTime")))?null:(System.DateTime?)reader["CreateTime"];
			// After refreshing, the entity counts as unchanged.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="Zennelix.Entities.IUser"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="System.Data.DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="Zennelix.Entities.IUser"/> object.</param>
		/// <remarks>Refreshes the object from the <see cref="System.Data.DataSet"/>.</remarks>
		public static void RefreshEntity(DataSet dataSet, Zennelix.Entities.IUser entity)
		{
			// Only the first row of the first table is used. An empty DataSet or table throws an
			// index exception.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.PKID = (System.Guid)dataRow["PKID"];
			entity.OriginalPKID = (System.Guid)dataRow["PKID"];
			// DataSet cells hold DBNull for NULL, so nullable columns are checked before the cast.
			entity.UserID = (Convert.IsDBNull(dataRow["UserID"]))?null:(System.Int32?)dataRow["UserID"];
			entity.IUserID = (System.String)dataRow["IUserID"];
			entity.IUserName = (Convert.IsDBNull(dataRow["IUserName"]))?null:(System.String)dataRow["IUserName"];
			entity.Password = (System.String)dataRow["Password"];
			entity.Balance = (Convert.IsDBNull(dataRow["Balance"]))?null:(System.Decimal?)dataRow["Balance"];
			entity.SystemSettingID = (System.Guid)dataRow["SystemSettingID"];
			entity.CreateTime = (Convert.IsDBNull(dataRow["CreateTime"]))?null:(System.DateTime?)dataRow["CreateTime"];
			entity.AcceptChanges();
		}
		
		#endregion		
		
		#region DeepLoad Methods

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// property collection only N Level Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child property collection in this <see cref="IEntity"/>.
		/// <br/>
		///	DeepLoad will cause a cascading load for each <see cref="IEntity"/> found in the child property collections
		///	all the way down to the lowest child in the hierarchy. 
		///	It is similar to Load All except it does not walk the entire object graph. It 
		///	only walks the children and its decendents.
		/// <br/>
		/// DeepLoad doesn't stop when it reaches an object that has already been visited it continues
		/// thru the entire object graph, only stops the branches it can stop.
		/// <br/>
		/// If it finds an object that has already been hydrated it will move on to the next property,
		/// so in theory the cascading load will stop because it reaches the end of each branch in the object graph.
		///	</remarks>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> to use.</param>
		/// <param name="entity">The <see cref="Zennelix.Entities.IUser"/> object to load.</param>
		/// <param name="deep">Will cause a cascading deep load if true. DeepLoad will 
		/// cause a cascading load for each <see cref="IEntity"/> found in the child property collections
		///	all the way down to the lowest child in the hierarchy. When this parameter is false, 
		///	it will only load the properties for this object.</param>
		/// <param name="deepLoadType">Type of deep load.</param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/>
		/// Array of Types of the properties to include in a 
		/// Type Inclusive deep load. When using <see cref="DeepLoadType.ExcludeChildren"/> the 
		/// child types will be ignored, since this load type is
		/// Type Exclusive.
		/// </param>
		/// <param name="innerList"><see cref="Hashtable"/>
		/// that is passed to each DAL so that it can keep track of which
		/// <see cref="IEntity"/> objects have already been hydrated.
		/// This guarantees that an infinite loop will not occur.
		/// </param>
		/// <remarks>
		///	Recursively loads this instance in all nested levels based on the type of
		///	load selected and the child types passed.
		/// </remarks>
		internal override void DeepLoad(TransactionManager transactionManager, Zennelix.Entities.IUser entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored, and nothing is loaded.
			if (entity == null) return;

			// Create a new pool of keys and MethodInfos 
			Dictionary<string, KeyValuePair<Delegate, object>> methodCache = new Dictionary<string, KeyValuePair<Delegate, object>>();
      
			// Each cached entry is a delegate and its argument array, invoked only after the cache
			// has been built.
			foreach(KeyValuePair<Delegate, object> pair in methodCache.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			methodCache = null;
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the Zennelix.Entities.IUser object with criteria based of the child
		///	type property array and DeepSaveType.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the child property collection in this <see cref="IEntity"/>.
		/// <br/> 
		///	DeepSave will cause a cascading saving for each <see cref="IEntity"/> found in all the child property collections
		///	all the way down the object graph.
		///	<br/><br/>		
		/// DeepSave doesn't stop when it reaches an object that has already been visited it continues
		/// thru the entire object graph, only stops the branches it can stop.
		/// </remarks>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> to use.</param>
		/// <param name="entity">The <see cref="Zennelix.Entities.IUser"/> object to save.</param>
		/// <param name="deepSaveType">Type of deep load using the <see cref="DeepSaveType"/> enumeration.</param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/>
		/// Array of Types of the properties to include in a 
		/// Type Inclusive deep save. When using <see cref="DeepSaveType.ExcludeChildren"/> the 
		/// child types will be ignored, since this save type is
		/// Type Exclusive.
		/// </param>
		/// <param name="innerList"><see cref="Hashtable"/>
		/// that is passed to each DAL so that it can keep track of which
		/// <see cref="IEntity"/> objects have already been hydrated.
		/// This guarantees that an infinite loop will not occur.
		/// </param>
		/// <remarks>
		///	Recursively saves this instance in all nested levels based on the type of
		///	save selected and the child types passed.
		/// </remarks>
		internal override bool DeepSave(TransactionManager transactionManager, Zennelix.Entities.IUser entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity saves nothing and reports false.
			if (entity == null) return false;

			// Save root entity
			Save(transactionManager, entity);

			// Create a new pool of keys and MethodInfos 
			Dictionary<Delegate, object> methodCache = new Dictionary<Delegate, object>();
			
			// Queued child saves run only after the root has been saved.
			foreach(KeyValuePair<Delegate, object> pair in methodCache)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			methodCache = null;
			// True is returned once the root Save has been called.
			return true;

		}
		
		#endregion
		
	}
	
	#region IUserProviderBase
	
	///<summary>
	/// This class is the base class for any <see cref="IUserProviderBase"/> implementation.
	/// It exposes predefined Select method based on index.
	///</summary>
	///<remarks>
	///</remarks>
	public abstract class IUserProviderBase : IUserProviderBaseCore
	{
	}
	
	#endregion
	
} // end namespace
