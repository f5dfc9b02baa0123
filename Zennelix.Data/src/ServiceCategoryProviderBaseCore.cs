#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Collections.Generic;

using System.ComponentModel;

using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Data.Bases;

#endregion

namespace Zennelix.Data.Bases
{		
	///<summary>
	/// This class is the base class for any <see cref="ServiceCategoryProviderBase"/> implementation.
	/// It exposes methods to manipulate the items in the ServiceCategory table.
	///	</summary>
	/// <remark>Do not inherit this class</remark>
	public abstract class ServiceCategoryProviderBaseCore : EntityProviderBase<Zennelix.Entities.ServiceCategory, Zennelix.Entities.ServiceCategoryKey>
	{

		#region Delete Methods

		/// <summary>
		/// Deletes a row from the ServiceCategory table.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="categoryID">Key: PK__ServiceC__23CAF1F8340E4C6A, Part of the compound primary key</param>
		/// <remarks>Deletes based on the primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int categoryID);
		#endregion

		#region Get By Index Methods

        /// <summary>
        ///     Gets rows from the datasource based on the PK__ServiceC__23CAF1F8340E4C6A primary key.
        /// </summary>
        /// <param name="transactionManager"></param>
        /// <param name="categoryID"> Key: PK__ServiceC__23CAF1F8340E4C6A, Part of the compound primary key. </param>
        /// <param name="start"> Skip the first n values. </param>
        /// <remarks> directly from data source </remarks>
        /// <param name="count"> output - number of rows that match the search. </param>
        /// <param name="pageLength"> Number of rows to return. </param>
        /// <returns>Returns an instance of the Entity class.</returns>
        public abstract Zennelix.Entities.ServiceCategory GetByCategoryID(TransactionManager transactionManager, int categoryID, int start, int pageLength, out int count);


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
		public override bool Delete(TransactionManager transactionManager, Zennelix.Entities.ServiceCategoryKey key)
		{
			return Delete(transactionManager, key.CategoryID);
		}

		/// <summary>
		/// Deletes a row from the ServiceCategory table.
		/// </summary>
		/// <param name="categoryID">Key: PK__ServiceC__23CAF1F8340E4C6A, Part of the compound primary key</param>
		/// <remarks></remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(int categoryID)
		{
			// A null transaction manager is handed to the abstract overload, which decides how the
			// connection is opened.
			return Delete(null, categoryID);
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
		public override Zennelix.Entities.ServiceCategory Get(TransactionManager transactionManager, Zennelix.Entities.ServiceCategoryKey key, int start, int pageLength)
		{
			return GetByCategoryID(transactionManager, key.CategoryID, start, pageLength);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the PK__ServiceC__23CAF1F8340E4C6A primary key.
		/// </summary>
		/// <param name="categoryID">Key: PK__ServiceC__23CAF1F8340E4C6A, Part of the compound primary key.</param>
		/// <remarks>directly from data source</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Zennelix.Entities.ServiceCategory GetByCategoryID(int categoryID)
		{
			// The count value is ignored; int.MaxValue makes the paged overload read every
			// matching row.
			int count = -1;
			return GetByCategoryID(null,categoryID, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the PK__ServiceC__23CAF1F8340E4C6A primary key.
		/// </summary>
		/// <param name="categoryID">Key: PK__ServiceC__23CAF1F8340E4C6A, Part of the compound primary key.</param>
		/// <param name="start">Skip the first n values.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>directly from data source</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Zennelix.Entities.ServiceCategory GetByCategoryID(int categoryID, int start, int pageLength)
		{
			int count = -1;
			return GetByCategoryID(null, categoryID, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the PK__ServiceC__23CAF1F8340E4C6A primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="categoryID">Key: PK__ServiceC__23CAF1F8340E4C6A, Part of the compound primary key.</param>
		/// <remarks>directly from data source</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Zennelix.Entities.ServiceCategory GetByCategoryID(TransactionManager transactionManager, int categoryID)
		{
			int count = -1;
			return GetByCategoryID(transactionManager, categoryID, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the PK__ServiceC__23CAF1F8340E4C6A primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="categoryID">Key: PK__ServiceC__23CAF1F8340E4C6A, Part of the compound primary key.</param>
		/// <param name="start">Skip the first n values.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>directly from data source</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Zennelix.Entities.ServiceCategory GetByCategoryID(TransactionManager transactionManager, int categoryID, int start, int pageLength)
		{
			int count = -1;
			return GetByCategoryID(transactionManager, categoryID, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the PK__ServiceC__23CAF1F8340E4C6A primary key.
		/// </summary>
		/// <param name="categoryID">Key: PK__ServiceC__23CAF1F8340E4C6A, Part of the compound primary key.</param>
		/// <param name="start">Skip the first n values.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter - number of rows that match the search.</param>
		/// <remarks>directly from data source</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Zennelix.Entities.ServiceCategory GetByCategoryID(int categoryID, int start, int pageLength, out int count)
		{
			return GetByCategoryID(null, categoryID, start, pageLength, out count);
		}

		#region Fill Methods

		/// <summary>
		/// Fill a TList&lt;ServiceCategory&gt; From a dataReader
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="rows"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		public static Zennelix.Entities.TList<Zennelix.Entities.ServiceCategory> Fill(IDataReader reader, Zennelix.Entities.TList<Zennelix.Entities.ServiceCategory> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Rows before start are read and thrown away. If the reader runs out first, the
				// list returns with nothing added.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// At most pageLength rows are appended, and the loop stops early when the reader is
			// exhausted.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				// The key remains null when the factory is off, and the entity then gets a null
				// EntityTrackingKey.
				string key = null;
				
				Zennelix.Entities.ServiceCategory c = null;
				// With the factory on, EntityManager returns a shared tracked instance per key, so
				// repeated loads of one category reuse the same object.
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The key is "ServiceCategory|" plus the CategoryID, for example
					// "ServiceCategory|7". A NULL CategoryID maps to 0, which would collide with a
					// real category 0.
					key = new System.Text.StringBuilder("ServiceCategory")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("CategoryID")))?(0):(int)reader["CategoryID"]).ToString();
					c = Zennelix.Entities.EntityManager.LocateOrCreate<Zennelix.Entities.ServiceCategory>(
					key.ToString(), // EntityTrackingKey
					"ServiceCategory",	//Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking); // Track this entity?
				}
				else
				{
					c = new Zennelix.Entities.ServiceCategory();
				}
				
				// The same load-policy rule as in the other providers applies: Changed entities
				// are overwritten only under DiscardChanges, and entities in other states keep
				// their in-memory values while still being added to the list.
				if (!DataRepository.Provider.EnableEntityTracking ||
				    c.EntityState == EntityState.Added ||
				    ( DataRepository.Provider.EnableEntityTracking &&
				      ( ( DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges &&
				          c.EntityState == EntityState.Unchanged) ||
				        ( DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges &&
				          ( c.EntityState == EntityState.Unchanged ||  c.EntityState == EntityState.Changed) ) ) ) )
				{
					
					// Suppressing events keeps the field copies from raising change notifications
					// or dirtying the entity before AcceptChanges runs.
					c.SuppressEntityEvents = true;
					// This entity has no original-key field, unlike ServiceEvaluation, so only
					// CategoryID is set from the row.
					c.CategoryID = (int)reader["CategoryID"];
					// ParentID is cast straight to int, so a NULL parent would throw.
					// CategoryCode, Description and CreateDateTime are the only columns checked
					// for DBNull.
					c.ParentID = (int)reader["ParentID"];
					c.CategoryCode = (reader.IsDBNull(reader.GetOrdinal("CategoryCode")))?null:(System.String)reader["CategoryCode"];
					c.CategoryName = (System.String)reader["CategoryName"];
					c.Description = (reader.IsDBNull(reader.GetOrdinal("Description")))?null:(System.String)reader["Description"];
					c.CreateDateTime = (reader.IsDBNull(reader.GetOrdinal("CreateDateTime")))?null:(System.Nullable<System.DateTime>)reader["CreateDateTime"];
					c.EntityTrackingKey = key;
					// AcceptChanges makes the loaded values the clean baseline so that a later
					// save does not treat them as edits.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The entity is added even when the policy check skipped the copy, so a preserved
				// instance still appears in the results.
				rows.Add(c);
			}
			return rows;
		}
		
		#endregion
		
		#region RefreshEntity
		
		/// <summary>
		/// Refreshes the <see cref="ServiceCategory"/> object 
		/// </summary>	
		public static void RefreshEntity(IDataReader reader, Zennelix.Entities.ServiceCategory entity)
		{			
			// The method reads a single row. With no rows the entity is left as it was.
			if (!reader.Read())
				return ;

			entity.CategoryID = (int)reader["CategoryID"];
			entity.ParentID = (int)reader["ParentID"];
			entity.CategoryCode = (reader.IsDBNull(reader.GetOrdinal("CategoryCode")))?null:(System.String)reader["CategoryCode"];
			entity.CategoryName = (System.String)reader["CategoryName"];
			entity.Description = (reader.IsDBNull(reader.GetOrdinal("Description")))?null:(System.String)reader["Description"];
			entity.CreateDateTime = (reader.IsDBNull(reader.GetOrdinal("CreateDateTime")))?null:(System.Nullable<System.DateTime>)reader["CreateDateTime"];
			// No tracking key is set and events are not suppressed here, so change notifications
			// fire while the fields are copied.
			entity.AcceptChanges();
		}
        
		/// <summary>
		/// Refreshes the <see cref="ServiceCategory"/> object 
		/// </summary>
		public static void RefreshEntity(DataSet dataSet, Zennelix.Entities.ServiceCategory entity)
		{
			// Only the first row of the first table is read, and an empty result throws an index
			// exception.
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			entity.CategoryID = (int)dataRow["CategoryID"];
			entity.ParentID = (int)dataRow["ParentID"];
			entity.CategoryCode = Convert.IsDBNull(dataRow["CategoryCode"]) ? null : (System.String)dataRow["CategoryCode"];
			entity.CategoryName = (System.String)dataRow["CategoryName"];
			entity.Description = Convert.IsDBNull(dataRow["Description"]) ? null : (System.String)dataRow["Description"];
			entity.CreateDateTime = Convert.IsDBNull(dataRow["CreateDateTime"]) ? null : (System.Nullable<System.DateTime>)dataRow["CreateDateTime"];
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
		internal override void DeepLoad(TransactionManager transactionManager, Zennelix.Entities.ServiceCategory entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns immediately. The reflection cache is created empty, so the
			// loop body never executes.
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
		/// Deep Save the entire object graph of the Zennelix.Entities.ServiceCategory object with criteria based of the child 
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
		/// <param name="entity">The <see cref="Zennelix.Entities.ServiceCategory"/> instance to save.</param>
		/// <param name="deepSaveType">One of the <see cref="DeepSaveType"/> enumeration.</param>
		/// <param name="childTypes"><see cref="System.Type"/> array of the child types to include or exclude based on the 
		/// specified <see cref="DeepSaveType"/>.</param>
		/// <param name="innerList">A <see cref="DeepSession "/> object included for overloading purpose only, unused and ignored in the method body.
		/// </param>
		/// <returns>Returns true if operation succeeded else false</returns>
		internal override bool DeepSave(TransactionManager transactionManager, Zennelix.Entities.ServiceCategory entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList) 
		{
			// A null entity returns false without touching the database.
			if(entity == null)
				return false;

			// Save runs before the empty child loop, and true is returned regardless of what Save
			// produced.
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
