#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Collections.Generic;


using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Data.Bases;

#endregion

namespace Zennelix.Data.Bases
{		
	///<summary>
	/// This class is the base class for any <see cref="ServiceEvaluationProviderBase"/> implementation.
	/// It exposes methods to manipulate the items in the ServiceEvaluation table.
	///	</summary>
	/// <remark>Do not inherit this class</remark>
	public abstract class ServiceEvaluationProviderBaseCore : EntityProviderBase<Zennelix.Entities.ServiceEvaluation, Zennelix.Entities.ServiceEvaluationKey>
	{

		#region Delete Methods

		/// <summary>
		/// Deletes a row from the ServiceEvaluation table.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="pkid">Key: PRIMARY KEY, Part of the compound primary key</param>
		/// <remarks>Deletes based on the primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Guid pkid);
		#endregion

		#region Get By Index Methods

        /// <summary>
        ///     Gets rows from the datasource based on the PK_ServiceEvaluation primary key.
        /// </summary>
        /// <param name="transactionManager"></param>
        /// <param name="pkid"> Key: PK_ServiceEvaluation, Part of the compound primary key. </param>
        /// <param name="start"> Skip the first n values. </param>
        /// <remarks> directly from data source </remarks>
        /// <param name="count"> output - number of rows that match the search. </param>
        /// <param name="pageLength"> Number of rows to return. </param>
        /// <returns>Returns an instance of the Entity class.</returns>
        public abstract Zennelix.Entities.ServiceEvaluation GetByPKID(TransactionManager transactionManager, System.Guid pkid, int start, int pageLength, out int count);


		#endregion

			
		#region Find Methods
		#endregion

		#region Get By Foreign Key Functions
		#endregion

		#region Custom Methods
		#endregion

		/// <summary>
        ///     Deletes a row from the datasource.
        /// </summary>
        /// <param name="transactionManager"> A <see cref="TransactionManager"/> object. </param>
		/// <param name="key"> The unique identifier of the row to delete. </param>
		/// <remarks> Deletes based on the primary key(s). </remarks>
		/// <returns> Returns true if operation suceeded. </returns>
		public override bool Delete(TransactionManager transactionManager, Zennelix.Entities.ServiceEvaluationKey key)
		{
			return Delete(transactionManager, key.PKID);
		}

		/// <summary>
		/// Deletes a row from the ServiceEvaluation table.
		/// </summary>
		/// <param name="pkid">Key: PRIMARY KEY, Part of the compound primary key</param>
		/// <remarks></remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Guid pkid)
		{
			// A null transaction manager leaves connection handling to the implementing provider.
			return Delete(null, pkid);
		}

		/// <summary>
		/// Gets rows from the datasource based on the supplied key parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Skip the first n values.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override Zennelix.Entities.ServiceEvaluation Get(TransactionManager transactionManager, Zennelix.Entities.ServiceEvaluationKey key, int start, int pageLength)
		{
			return GetByPKID(transactionManager, key.PKID, start, pageLength);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the PK_ServiceEvaluation primary key.
		/// </summary>
		/// <param name="pkid">Key: PK_ServiceEvaluation, Part of the compound primary key.</param>
		/// <remarks>directly from data source</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Zennelix.Entities.ServiceEvaluation GetByPKID(System.Guid pkid)
		{
			// The count value is discarded; int.MaxValue as pageLength means every matching row is
			// read.
			int count = -1;
			return GetByPKID(null,pkid, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the PK_ServiceEvaluation primary key.
		/// </summary>
		/// <param name="pkid">Key: PK_ServiceEvaluation, Part of the compound primary key.</param>
		/// <param name="start">Skip the first n values.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>directly from data source</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Zennelix.Entities.ServiceEvaluation GetByPKID(System.Guid pkid, int start, int pageLength)
		{
			int count = -1;
			return GetByPKID(null, pkid, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the PK_ServiceEvaluation primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="pkid">Key: PK_ServiceEvaluation, Part of the compound primary key.</param>
		/// <remarks>directly from data source</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Zennelix.Entities.ServiceEvaluation GetByPKID(TransactionManager transactionManager, System.Guid pkid)
		{
			int count = -1;
			return GetByPKID(transactionManager, pkid, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the PK_ServiceEvaluation primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="pkid">Key: PK_ServiceEvaluation, Part of the compound primary key.</param>
		/// <param name="start">Skip the first n values.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>directly from data source</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Zennelix.Entities.ServiceEvaluation GetByPKID(TransactionManager transactionManager, System.Guid pkid, int start, int pageLength)
		{
			int count = -1;
			return GetByPKID(transactionManager, pkid, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the PK_ServiceEvaluation primary key.
		/// </summary>
		/// <param name="pkid">Key: PK_ServiceEvaluation, Part of the compound primary key.</param>
		/// <param name="start">Skip the first n values.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter - number of rows that match the search.</param>
		/// <remarks>directly from data source</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Zennelix.Entities.ServiceEvaluation GetByPKID(System.Guid pkid, int start, int pageLength, out int count)
		{
			return GetByPKID(null, pkid, start, pageLength, out count);
		}

		#region Fill Methods

		/// <summary>
		/// Fill a TList&lt;ServiceEvaluation&gt; From a dataReader
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="rows"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		public static Zennelix.Entities.TList<Zennelix.Entities.ServiceEvaluation> Fill(IDataReader reader, Zennelix.Entities.TList<Zennelix.Entities.ServiceEvaluation> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skipping works by reading and discarding rows. If fewer than start rows exist,
				// the list comes back unchanged, with nothing added.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// pageLength caps how many rows are added. Callers that pass int.MaxValue read until
			// the reader is exhausted.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				// The key stays null when the factory is off, and that null is what gets stored as
				// EntityTrackingKey below.
				string key = null;
				
				Zennelix.Entities.ServiceEvaluation c = null;
				// With the entity factory on, rows with the same PKID resolve to the same tracked
				// instance through EntityManager, so two reads of one record share state instead
				// of producing copies.
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is the type name, a pipe and the PKID, for example
					// "ServiceEvaluation|" followed by the Guid text. A NULL PKID maps to the
					// empty Guid, so every such row would share one key.
					key = new System.Text.StringBuilder("ServiceEvaluation")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("PKID")))?(new System.Guid()):(System.Guid)reader["PKID"]).ToString();
					c = Zennelix.Entities.EntityManager.LocateOrCreate<Zennelix.Entities.ServiceEvaluation>(
					key.ToString(), // EntityTrackingKey
					"ServiceEvaluation",	//Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking); // Track this entity?
				}
				else
				{
					c = new Zennelix.Entities.ServiceEvaluation();
				}
				
				// A row is overwritten only when tracking is off, the instance is newly Added, or
				// the load policy allows it: PreserveChanges refreshes only Unchanged entities,
				// DiscardChanges also overwrites Changed ones. Any other state keeps its in-memory
				// values, but the instance is still added to the result list.
				if (!DataRepository.Provider.EnableEntityTracking ||
				    c.EntityState == EntityState.Added ||
				    ( DataRepository.Provider.EnableEntityTracking &&
				      ( ( DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges &&
				          c.EntityState == EntityState.Unchanged) ||
				        ( DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges &&
				          ( c.EntityState == EntityState.Unchanged ||  c.EntityState == EntityState.Changed) ) ) ) )
				{
					
					// Events are suppressed while fields are copied so that each setter does not
					// raise change notifications or mark the entity dirty; they are switched back
					// on only after AcceptChanges.
					c.SuppressEntityEvents = true;
					c.PKID = (System.Guid)reader["PKID"];
					// OriginalPKID is set to the loaded key so a later update can locate the row
					// even if PKID is changed in memory.
					c.OriginalPKID = c.PKID;
					c.ServiceID = (int)reader["ServiceID"];
					// UserID and Reason are the only nullable columns here. The other casts throw
					// if the column holds DBNull.
					c.UserID = (reader.IsDBNull(reader.GetOrdinal("UserID")))?null:(System.Nullable<System.Int32>)reader["UserID"];
					c.Score = (byte)reader["Score"];
					c.Reason = (reader.IsDBNull(reader.GetOrdinal("Reason")))?null:(System.String)reader["Reason"];
					c.CreateTime = (System.DateTime)reader["CreateTime"];
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the clean baseline, so the
					// entity is not treated as modified when it is next saved.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}
		
		#endregion
		
		#region RefreshEntity
		
		/// <summary>
		/// Refreshes the <see cref="ServiceEvaluation"/> object 
		/// </summary>	
		public static void RefreshEntity(IDataReader reader, Zennelix.Entities.ServiceEvaluation entity)
		{			
			// Only the current next row is consumed. An empty reader leaves the entity untouched
			// and raises no error.
			if (!reader.Read())
				return ;

			entity.PKID = (System.Guid)reader["PKID"];
			entity.OriginalPKID = (System.Guid)reader["PKID"];
			entity.ServiceID = (int)reader["ServiceID"];
			entity.UserID = (reader.IsDBNull(reader.GetOrdinal("UserID")))?null:(System.Nullable<System.Int32>)reader["UserID"];
			entity.Score = (byte)reader["Score"];
			entity.Reason = (reader.IsDBNull(reader.GetOrdinal("Reason")))?null:(System.String)reader["Reason"];
			entity.CreateTime = (System.DateTime)reader["CreateTime"];
			// Unlike Fill, this sets no tracking key and never suppresses events, so
			// property-change events fire during the refresh.
			entity.AcceptChanges();
		}
        
		/// <summary>
		/// Refreshes the <see cref="ServiceEvaluation"/> object 
		/// </summary>
		public static void RefreshEntity(DataSet dataSet, Zennelix.Entities.ServiceEvaluation entity)
		{
			// Only the first row of the first table is used. An empty table throws here instead of
			// returning quietly.
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			entity.PKID = (System.Guid)dataRow["PKID"];
			entity.OriginalPKID = (System.Guid)dataRow["PKID"];
			entity.ServiceID = (int)dataRow["ServiceID"];
			entity.UserID = Convert.IsDBNull(dataRow["UserID"]) ? null : (System.Nullable<System.Int32>)dataRow["UserID"];
			entity.Score = (byte)dataRow["Score"];
			entity.Reason = Convert.IsDBNull(dataRow["Reason"]) ? null : (System.String)dataRow["Reason"];
			entity.CreateTime = (System.DateTime)dataRow["CreateTime"];
			entity.AcceptChanges();
		}
		#endregion

		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep based on DeepLoadType.
		/// <remarks>
		/// Use this method to load the <see cref="IEntity"/> object based on the 
		/// input <see cref="SqlFilterParameterCollection"/>, child type filters
		/// and <see cref="DeepLoadType"/>. 
		/// 
		/// Deep Loads are useful when you need to load a parent object 
		/// and all or some of it's childrens based on complex filters.
		/// </remarks>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The entity to load.</param>
		/// <param name="deep">A boolean value indicating whether or not to load all levels of child objects, or
		/// just the children using the specifed <see cref="DeepLoadType"/> parameter.</param>		
		/// <param name="deepLoadType">The <see cref="DeepLoadType "/> value indicating whether to include or exclude the specified child
		/// Entity types in the filter parameter.</param>		
		/// <param name="childTypes"><see cref="System.Type"/> array of the child types to include or exclude based on the 
		/// specified <see cref="DeepLoadType"/>.</param>
		/// <param name="innerList">A <see cref="DeepSession "/> object included for overloading purpose only, unused and ignored in the method body.
		/// </param>		
		internal override void DeepLoad(TransactionManager transactionManager, Zennelix.Entities.ServiceEvaluation entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is silently ignored. The cache below starts empty, so the loop never
			// runs and nothing is loaded beyond the entity itself.
			if(entity == null)
				return;

			
			Dictionary<string, KeyValuePair<Delegate, object>> reflectionCache = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach(KeyValuePair<Delegate, object> kvp in reflectionCache.Values)
			{
				kvp.Key.DynamicInvoke((object[])kvp.Value); 
			}
			reflectionCache = null;
		}		
		#endregion	
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the Zennelix.Entities.ServiceEvaluation object with criteria based of the child 
		/// property collections only N Level Deep based on <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// 
		/// 	<para>
		/// 	Use this method to Save the <see cref="IEntity"/> object and it's entire object
		/// 	graph. 
		/// 	DeepSave will not only save the parent object but also the child objects in its object
		/// graph in only 1 method call.
		/// 
		/// DeepSave will do a call to the database for every table, hence if an object graph
		/// will have 3 tables involved, there will 3 procedure calls to the database.
		/// 
		/// </para>
		/// <para>
		/// The <see cref="DeepSaveType"/> Enum gives you the ability to either <see cref="DeepSaveType.IncludeChildren"/>
		/// or <see cref="DeepSaveType.ExcludeChildren">ExcludeChildren</see> when performing the save.
		/// </para>
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="Zennelix.Entities.ServiceEvaluation"/> instance to save.</param>
		/// <param name="deepSaveType">One of the <see cref="DeepSaveType"/> enumeration.</param>
		/// <param name="childTypes"><see cref="System.Type"/> array of the child types to include or exclude based on the 
		/// specified <see cref="DeepSaveType"/>.</param>
		/// <param name="innerList">A <see cref="DeepSession "/> object included for overloading purpose only, unused and ignored in the method body.
		/// </param>
		/// <returns>Returns true if operation succeeded else false</returns>
		internal override bool DeepSave(TransactionManager transactionManager, Zennelix.Entities.ServiceEvaluation entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList) 
		{
			if(entity == null)
				return false;

			// The entity is saved first. The cache that follows is empty, so no child saves run,
			// and true is returned whatever Save produced.
			Save(transactionManager, entity);

			Dictionary<Delegate, object> reflectionCache = new Dictionary<Delegate, object>();
			
			foreach(KeyValuePair<Delegate, object> kvp in reflectionCache)
			{
				kvp.Key.DynamicInvoke((object[])kvp.Value); 
			}
			reflectionCache = null;
			
			return true;
		}		
		#endregion
	}
}
