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
	/// This class is the base class for any <see cref="SystemSettingsProviderBase"/> implementation.
	/// It exposes predefined Select method based on index.
	///</summary>
	///<remarks>
	///</remarks>
	public abstract class SystemSettingsProviderBaseCore : EntityProviderBase<Zennelix.Entities.SystemSettings, Zennelix.Entities.SystemSettingsKey>
	{		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Deletes a row from the DataSource, based on the index PK_SystemSettings index.
		/// </summary>
		/// <param name="pkid"></param>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(System.Guid pkid)
		{
			// A null TransactionManager means no caller-supplied transaction.
			return Delete(null, pkid);
		}

		/// <summary>
		/// 	Deletes a row from the DataSource, based on the index PK_SystemSettings index.
		/// </summary>
		/// <param name="pkid"></param>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Guid pkid);

		/// <summary>
		/// 	Deletes a row from the DataSource, based on the index PK_SystemSettings index.
		/// </summary>
		/// <param name="key"></param>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, Zennelix.Entities.SystemSettingsKey key)
		{
			// A null key throws before any database call.
			return Delete(transactionManager, key.PKID);
		}

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> to use.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="Zennelix.Entities.SystemSettings"/> class.</returns>
		public override Zennelix.Entities.SystemSettings Get(TransactionManager transactionManager, Zennelix.Entities.SystemSettingsKey key, int start, int pageLength)
		{
			// Paging arguments are passed through unchanged, and the total count is discarded.
			return GetByPKID(transactionManager, key.PKID, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_SystemSettings index.
		/// </summary>
		/// <param name="pkid"></param>
		/// <returns>Returns an instance of the <see cref="Zennelix.Entities.SystemSettings"/> class.</returns>
		public Zennelix.Entities.SystemSettings GetByPKID(System.Guid pkid)
		{
			// The count is discarded, and 0 with int.MaxValue reads every matching row.
			int count = -1;
			return GetByPKID(null,pkid, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_SystemSettings index.
		/// </summary>
		/// <param name="pkid"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>Returns an instance of the <see cref="Zennelix.Entities.SystemSettings"/> class.</returns>
		public Zennelix.Entities.SystemSettings GetByPKID(System.Guid pkid, int start, int pageLength)
		{
			// The count is discarded, so callers must use the out count overload to get the total.
			int count = -1;
			return GetByPKID(null, pkid, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the PK_SystemSettings index.
		/// </summary>
		/// <param name="pkid"></param>
		/// <returns>Returns an instance of the <see cref="Zennelix.Entities.SystemSettings"/> class.</returns>
		public Zennelix.Entities.SystemSettings GetByPKID(TransactionManager transactionManager, System.Guid pkid)
		{
			// No paging, inside the given TransactionManager.
			int count = -1;
			return GetByPKID(transactionManager,pkid, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_SystemSettings index.
		/// </summary>
		/// <param name="pkid"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>Returns an instance of the <see cref="Zennelix.Entities.SystemSettings"/> class.</returns>
		public Zennelix.Entities.SystemSettings GetByPKID(TransactionManager transactionManager, System.Guid pkid, int start, int pageLength)
		{
			// The count is discarded here as well.
			int count = -1;
			return GetByPKID(transactionManager, pkid, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_SystemSettings index.
		/// </summary>
		/// <param name="pkid"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>Returns an instance of the <see cref="Zennelix.Entities.SystemSettings"/> class.</returns>
		public Zennelix.Entities.SystemSettings GetByPKID(System.Guid pkid, int start, int pageLength, out int count)
		{
			// A null TransactionManager means the call runs without a caller-supplied transaction.
			return GetByPKID(null, pkid, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_SystemSettings index.
		/// </summary>
		/// <param name="pkid"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>Returns an instance of the <see cref="Zennelix.Entities.SystemSettings"/> class.</returns>
		public abstract Zennelix.Entities.SystemSettings GetByPKID(TransactionManager transactionManager, System.Guid pkid, int start, int pageLength, out int count);
		
		#endregion "Get By Index Functions"
	
		#region Fill Methods
		
		/// <summary>
		/// Fill a TList&lt;SystemSettings&gt; From a DataReader
		/// </summary>
		/// <param name="reader">The source <see cref="System.Data.IDataReader"/> to read from.</param>
		/// <param name="rows">The <see cref="TList&lt;SystemSettings&gt;"/> to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList&lt;SystemSettings&gt;"/>.</returns>
		/// <remarks></remarks>
		public static Zennelix.Entities.TList<SystemSettings> Fill(IDataReader reader, Zennelix.Entities.TList<SystemSettings> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Rows before start are skipped. If there are too few, rows is returned with
				// nothing added.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// This reads at most pageLength rows. For example, start 0 and pageLength 20 take the
			// first 20 rows.
			for (int i = 0; i < pageLength; i++)
			{
				// A short last page simply ends the loop.
				if (!reader.Read())
					break; // we are done

				// The key stays null without the entity factory, leaving EntityTrackingKey null.
				string key = null;

				Zennelix.Entities.SystemSettings c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key has the form "SystemSettings|" followed by the PKID, with
					// Guid.Empty standing in for a null PKID.
					key = new System.Text.StringBuilder("SystemSettings")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("PKID")))?(System.Guid.Empty):(System.Guid)reader["PKID"]).ToString();
					// This may hand back an already tracked instance for the same row.
					c = Zennelix.Entities.EntityManager.LocateOrCreate<Zennelix.Entities.SystemSettings>(
					key.ToString(), // EntityTrackingKey
					"SystemSettings",  //Provider Key
					DataRepository.Provider.EntityCreationalFactoryType, // Creational Type
					DataRepository.Provider.EnableEntityTracking); // Tracking Enabled
				}
				else
				{
					// Without the factory, every row yields a new untracked instance.
					c = new Zennelix.Entities.SystemSettings();
				}
				
                // Overwrite rules are the same as for IUser. Untracked and Added instances are
                // always refreshed. PreserveChanges refreshes only Unchanged ones, and
                // DiscardChanges also refreshes Changed ones. Other states keep their values.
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
					
					// Events are suppressed during the copy, so that loading raises no change
					// notifications.
					c.SuppressEntityEvents = true;
					// A DBNull in any column read without an IsDBNull check throws
					// InvalidCastException.
					c.PKID = (System.Guid)reader["PKID"];
					// OriginalPKID keeps the loaded key, so later updates can find the stored row.
					c.OriginalPKID = c.PKID;
					c.Name = (System.String)reader["Name"];
					c.Url = (System.String)reader["Url"];
					// SystemUserID, UserMode, BasicPrice, IsDefault and CreateTime are treated as
					// NOT NULL here.
					c.SystemUserID = (System.Int32)reader["SystemUserID"];
					c.StartUserID = (reader.IsDBNull(reader.GetOrdinal("StartUserID")))?(null):((System.Int64?)reader["StartUserID"]);
					c.EndUserID = (reader.IsDBNull(reader.GetOrdinal("EndUserID")))?(null):((System.Int64?)reader["EndUserID"]);
					// The cast needs the provider to return a Byte, so a column of a wider type
					// fails to unbox.
					c.UserMode = (System.Byte)reader["UserMode"];
					c.AgentUser = (System.String)reader["AgentUser"];
					c.AgentPass = (reader.IsDBNull(reader.GetOrdinal("AgentPass")))?(null):((System.String)reader["AgentPass"]);
					// Proportion is unboxed as Double, so the column must come back as a
					// double-precision value.
					c.Proportion = (reader.IsDBNull(reader.GetOrdinal("Proportion")))?(null):((System.Double?)reader["Proportion"]);
					c.BasicPrice = (System.Decimal)reader["BasicPrice"];
					c.IsDefault = (System.Boolean)reader["IsDefault"];
					c.CreateTime = (System.DateTime)reader["CreateTime"];
					// Set only inside this branch, so an instance left untouched keeps its
					// previous key.
					c.EntityTrackingKey = key;
					// AcceptChanges makes the loaded values the baseline. It must run after every
					// assignment.
					c.AcceptChanges();
					// Events are re-enabled only after the state reset.
					c.SuppressEntityEvents = false;
				}
				// Added to the page whether or not its values were overwritten.
				rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="Zennelix.Entities.SystemSettings"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="System.Data.IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="Zennelix.Entities.SystemSettings"/> object to refresh.</param>
		/// <remarks>Refreshes the object from the <see cref="System.Data.IDataReader"/>.</remarks>
		public static void RefreshEntity(IDataReader reader, Zennelix.Entities.SystemSettings entity)
		{
			// This consumes one row. An empty reader leaves the entity as it was.
			if (!reader.Read()) return;
			
			// No event suppression and no tracking-key update, unlike Fill.
			entity.PKID = (System.Guid)reader["PKID"];
			entity.OriginalPKID = (System.Guid)reader["PKID"];
			entity.Name = (System.String)reader["Name"];
			entity.Url = (System.String)reader["Url"];
			entity.SystemUserID = (System.Int32)reader["SystemUserID"];
			entity.StartUserID = (reader.IsDBNull(reader.GetOrdinal("StartUserID")))?null:(System.Int64?)reader["StartUserID"];
			entity.EndUserID = (reader.IsDBNull(reader.GetOrdinal("EndUserID")))?null:(System.Int64?)reader["EndUserID"];
			entity.UserMode = (System.Byte)reader["UserMode"];
			entity.AgentUser = (System.String)reader["AgentUser"];
			entity.AgentPass = (reader.IsDBNull(reader.GetOrdinal("AgentPass")))?null:(System.String)reader["AgentPass"];
			entity.Proportion = (reader.IsDBNull(reader.GetOrdinal("Proportion")))?null:(System.Double?)reader["Proportion"];
			entity.BasicPrice = (System.Decimal)reader["BasicPrice"];
			entity.IsDefault = (System.Boolean)reader["IsDefault"];
			entity.CreateTime = (System.DateTime)reader["CreateTime"];
			// The entity is marked unchanged after the refresh.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="Zennelix.Entities.SystemSettings"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="System.Data.DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="Zennelix.Entities.SystemSettings"/> object.</param>
		/// <remarks>Refreshes the object from the <see cref="System.Data.DataSet"/>.</remarks>
		public static void RefreshEntity(DataSet dataSet, Zennelix.Entities.SystemSettings entity)
		{
			// Only the first row of the first table is read. If either is empty, an index
			// exception is thrown.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.PKID = (System.Guid)dataRow["PKID"];
			entity.OriginalPKID = (System.Guid)dataRow["PKID"];
			entity.Name = (System.String)dataRow["Name"];
			entity.Url = (System.String)dataRow["Url"];
			entity.SystemUserID = (System.Int32)dataRow["SystemUserID"];
			// Nullable columns are checked for DBNull before the cast.
			entity.StartUserID = (Convert.IsDBNull(dataRow["StartUserID"]))?null:(System.Int64?)dataRow["StartUserID"];
			entity.EndUserID = (Convert.IsDBNull(dataRow["EndUserID"]))?null:(System.Int64?)dataRow["EndUserID"];
			entity.UserMode = (System.Byte)dataRow["UserMode"];
			entity.AgentUser = (System.String)dataRow["AgentUser"];
			entity.AgentPass = (Convert.IsDBNull(dataRow["AgentPass"]))?null:(System.String)dataRow["AgentPass"];
			entity.Proportion = (Convert.IsDBNull(dataRow["Proportion"]))?null:(System.Double?)dataRow["Proportion"];
			entity.BasicPrice = (System.Decimal)dataRow["BasicPrice"];
			entity.IsDefault = (System.Boolean)dataRow["IsDefault"];
			entity.CreateTime = (System.DateTime)dataRow["CreateTime"];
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
		/// <param name="entity">The <see cref="Zennelix.Entities.SystemSettings"/> object to load.</param>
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
		internal override void DeepLoad(TransactionManager transactionManager, Zennelix.Entities.SystemSettings entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored.
			if (entity == null) return;

			// Create a new pool of keys and MethodInfos 
			Dictionary<string, KeyValuePair<Delegate, object>> methodCache = new Dictionary<string, KeyValuePair<Delegate, object>>();
      
			// Queued delegates run with their stored argument arrays after the cache has been
			// built.
			foreach(KeyValuePair<Delegate, object> pair in methodCache.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			methodCache = null;
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the Zennelix.Entities.SystemSettings object with criteria based of the child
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
		/// <param name="entity">The <see cref="Zennelix.Entities.SystemSettings"/> object to save.</param>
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
		internal override bool DeepSave(TransactionManager transactionManager, Zennelix.Entities.SystemSettings entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity saves nothing and returns false.
			if (entity == null) return false;

			// Save root entity
			Save(transactionManager, entity);

			// Create a new pool of keys and MethodInfos 
			Dictionary<Delegate, object> methodCache = new Dictionary<Delegate, object>();
			
			// Queued child saves run only after the root Save.
			foreach(KeyValuePair<Delegate, object> pair in methodCache)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			methodCache = null;
			// True is returned once the root has been saved.
			return true;

		}
		
		#endregion
		
	}
	
#if DUPLICATE
	#region SystemSettingsProviderBase
	
	///<summary>
	/// This class is the base class for any <see cref="SystemSettingsProviderBase"/> implementation.
	/// It exposes predefined Select method based on index.
	///</summary>
	///<remarks>
	///</remarks>
	public abstract class SystemSettingsProviderBase : SystemSettingsProviderBaseCore
	{

	}	
	#endregion
#endif

	#region SystemSettingsFilterBuilder

	/// <summary>
	/// A strongly-typed instance of the <see cref="SqlFilterBuilder{EntityColumn}"/> class
	/// that is used exclusively with a <see cref="SystemSettings"/> object.
	/// </summary>
	[CLSCompliant(true)]
	public class SystemSettingsFilterBuilder : SqlFilterBuilder<SystemSettingsColumn>
	{
		/// <summary>
		/// Initializes a new instance of the SystemSettingsFilterBuilder class.
		/// </summary>
		public SystemSettingsFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the SystemSettingsFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		public SystemSettingsFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the SystemSettingsFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		/// <param name="useAnd">Specifies whether to combine statements using AND or OR.</param>
		public SystemSettingsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}

	#endregion SystemSettingsFilterBuilder

	#region SystemSettingsParameterBuilder

	/// <summary>
	/// A strongly-typed instance of the <see cref="ParameterizedSqlFilterBuilder{EntityColumn}"/> class
	/// that is used exclusively with a <see cref="SystemSettings"/> object.
	/// </summary>
	[CLSCompliant(true)]
	public class SystemSettingsParameterBuilder : ParameterizedSqlFilterBuilder<SystemSettingsColumn>
	{
		/// <summary>
		/// Initializes a new instance of the SystemSettingsParameterBuilder class.
		/// </summary>
		public SystemSettingsParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the SystemSettingsParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		public SystemSettingsParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the SystemSettingsParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		/// <param name="useAnd">Specifies whether to combine statements using AND or OR.</param>
		public SystemSettingsParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}

	#endregion SystemSettingsParameterBuilder
	
} // end namespace
