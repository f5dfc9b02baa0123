using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Data.Bases;

namespace Zennelix.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ServiceRankCategoryProviderBase"/> implementation.
	/// It exposes methods to operate against the table as defined in the data source with 
	/// a strong typed object oriented interface. 
	///</summary>
	public abstract class ServiceRankCategoryProviderBaseCore : EntityProviderBase<Zennelix.Entities.ServiceRankCategory, Zennelix.Entities.ServiceRankCategoryKey>
	{
		#region Abstract Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="serviceRankCategoryID">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 serviceRankCategoryID);

		/// <summary>
		/// 	Returns an entity from the datasource by serviceRankCategoryID index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="serviceRankCategoryID">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">Number of rows returned</param>
		/// <returns> A Zennelix.Entities.ServiceRankCategory class.</returns>
		public abstract Zennelix.Entities.ServiceRankCategory GetByServiceRankCategoryID(TransactionManager transactionManager, System.Int32 serviceRankCategoryID, int start, int pageLength, out int count);
		
		#endregion

		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Zennelix.Data.TransactionManager"/> object.</param>
    	/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Zennelix.Entities.ServiceRankCategoryKey key)
		{
			// Only ServiceRankCategoryID from the key is used to choose the row to delete.
			return Delete(transactionManager, key.ServiceRankCategoryID);
		}

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="serviceRankCategoryID">Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 serviceRankCategoryID)
		{
			// A null transaction manager lets the concrete provider run the delete on its own
			// connection.
			return Delete(null, serviceRankCategoryID);
		}
		#endregion Delete Methods
	
		#region Get By Index Methods
	
		/// <summary>
		///	Returns an item from the EntityProviderBase datasource using the key as search parameter.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Zennelix.Data.TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns> Returns an instance of the <see cref="Zennelix.Entities.ServiceRankCategory"/> class.</returns>
		public override Zennelix.Entities.ServiceRankCategory Get(TransactionManager transactionManager, Zennelix.Entities.ServiceRankCategoryKey key, int start, int pageLength)
		{
			// This call resolves to the overload below that discards the row count.
			return GetByServiceRankCategoryID(transactionManager, key.ServiceRankCategoryID, start, pageLength);
		}

		#region GetByServiceRankCategoryID

		/// <summary>
		/// 	Returns an entity from the datasource by serviceRankCategoryID index.
		/// </summary>
		/// <param name="serviceRankCategoryID">. Primary Key.</param>
		/// <returns> A Zennelix.Entities.ServiceRankCategory class.</returns>
		public Zennelix.Entities.ServiceRankCategory GetByServiceRankCategoryID(System.Int32 serviceRankCategoryID)
		{
			// The out parameter always replaces this -1; the value only satisfies definite
			// assignment.
			int count = -1;
			// A start of 0 with int.MaxValue as page length reads every matching row before the
			// single entity is returned.
			return GetByServiceRankCategoryID(null, serviceRankCategoryID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Returns an entity from the datasource by serviceRankCategoryID index.
		/// </summary>
		/// <param name="serviceRankCategoryID">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns> A Zennelix.Entities.ServiceRankCategory class.</returns>
		public Zennelix.Entities.ServiceRankCategory GetByServiceRankCategoryID(System.Int32 serviceRankCategoryID, int start, int pageLength)
		{
			int count = -1;
			return GetByServiceRankCategoryID(null, serviceRankCategoryID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Returns an entity from the datasource by serviceRankCategoryID index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="serviceRankCategoryID">. Primary Key.</param>
		/// <returns> A Zennelix.Entities.ServiceRankCategory class.</returns>
		public Zennelix.Entities.ServiceRankCategory GetByServiceRankCategoryID(TransactionManager transactionManager, System.Int32 serviceRankCategoryID)
		{
			int count = -1;
			// Unpaged lookup that runs inside the caller's transaction.
			return GetByServiceRankCategoryID(transactionManager, serviceRankCategoryID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Returns an entity from the datasource by serviceRankCategoryID index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="serviceRankCategoryID">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns> A Zennelix.Entities.ServiceRankCategory class.</returns>
		public Zennelix.Entities.ServiceRankCategory GetByServiceRankCategoryID(TransactionManager transactionManager, System.Int32 serviceRankCategoryID, int start, int pageLength)
		{
			int count = -1;
			return GetByServiceRankCategoryID(transactionManager, serviceRankCategoryID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Returns an entity from the datasource by serviceRankCategoryID index.
		/// </summary>
		/// <param name="serviceRankCategoryID">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">Number of rows returned</param>
		/// <returns> A Zennelix.Entities.ServiceRankCategory class.</returns>
		public Zennelix.Entities.ServiceRankCategory GetByServiceRankCategoryID(System.Int32 serviceRankCategoryID, int start, int pageLength, out int count)
		{					
			// Only the transaction manager is defaulted; paging and count pass straight through to
			// the abstract overload.
			return GetByServiceRankCategoryID(null, serviceRankCategoryID, start, pageLength, out count);
			
		}
		#endregion
		
		#endregion Get By Index Methods
		
		#region Fill Methods
		
		/// <summary>
		/// Fill the <see cref="TList{ServiceRankCategory}"/> class from the given <see cref="IDataReader"/> instance.
		/// </summary>
		/// <param name="reader">A DataReader object enumerating the data source.</param>
		/// <param name="rows">A list of Zennelix.Entities.ServiceRankCategory objects to enumerate.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		public static TList<Zennelix.Entities.ServiceRankCategory> Fill(IDataReader reader, TList<Zennelix.Entities.ServiceRankCategory> rows, int start, int pageLength)
		{
			///Modified to accomodate reading from the middle of the reader

			// skip to the first row specified (all datasources are not nessesarily readable in reverse)
			for (int i = 0; i < start; i++)
			{
				// A start past the last row returns the list unchanged.
				if (!reader.Read())
					return rows;
			}

			// read up to the next N records only
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break;

				// The key stays null when the entity factory is off, so EntityTrackingKey is set
				// to null for directly built entities.
				string key = null;
				Zennelix.Entities.ServiceRankCategory c = null;
				
				if (Zennelix.Data.DataRepository.Provider.UseEntityFactory)
				{
					// The key is "ServiceRankCategory|" followed by the ID, for example
					// "ServiceRankCategory|42"; a null ID maps to 0.
					key = new System.Text.StringBuilder("ServiceRankCategory")
									.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("ServiceRankCategoryID")))?0:(System.Int32)reader["ServiceRankCategoryID"]).ToString();
					// With tracking on, the same ID can return an instance already held by
					// EntityManager.
					c = EntityManager.LocateOrCreate<ServiceRankCategory>(
					key.ToString(), // EntityTrackingKey
								"ServiceRankCategory",  //Creational Type
								Data.DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
								Data.DataRepository.Provider.EnableEntityTracking); // Should we track this entity
				}
				else
				{
					c = new Zennelix.Entities.ServiceRankCategory();
				}
				// PreserveChanges overwrites only Unchanged entities, while DiscardChanges also
				// overwrites Changed ones; a skipped entity is still added to the list.
				if (!Data.DataRepository.Provider.EnableEntityTracking 
					|| c.EntityState == EntityState.Added
					|| (Data.DataRepository.Provider.EnableEntityTracking 
							&& ( 
								((Data.DataRepository.Provider.CurrentLoadPolicy == Data.LoadPolicy.PreserveChanges) && ( c.EntityState == EntityState.Unchanged ))
							||	(Data.DataRepository.Provider.CurrentLoadPolicy == Data.LoadPolicy.DiscardChanges) && ( c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed )
							)
						)
					)
				{
					// Events are suppressed so that loading fires no change notifications.
					c.SuppressEntityEvents = true;
					c.ServiceRankCategoryID = (System.Int32)reader["ServiceRankCategoryID"];
					// CategoryName and Description are cast straight to string, so a DBNull in
					// either column throws InvalidCastException.
					c.CategoryName = (System.String)reader["CategoryName"];
					c.Price = (System.Decimal)reader["Price"];
					c.Rank = (System.Int32)reader["Rank"];
					// State is read as a Boolean here, unlike the byte State of ChargeHistory.
					c.State = (System.Boolean)reader["State"];
					c.StartTime = (System.DateTime)reader["StartTime"];
					c.EndTime = (System.DateTime)reader["EndTime"];
					c.Description = (System.String)reader["Description"];
					c.CreateDateTime = (System.DateTime)reader["CreateDateTime"];
					c.EntityTrackingKey = key;
					// AcceptChanges makes the loaded values the baseline, leaving the entity
					// Unchanged.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// Every row read adds one entry, whether or not its values were copied.
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="ServiceRankCategory"/> object from the given <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">A DataReader object enumerating the data source.</param>
		/// <param name="entity">The <see cref="ServiceRankCategory"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, Zennelix.Entities.ServiceRankCategory entity)
		{	
			// Only one row is consumed; an empty reader leaves the entity untouched.
			if (!reader.Read())
				return;
	
			entity.ServiceRankCategoryID = (System.Int32)reader["ServiceRankCategoryID"];
			entity.CategoryName = (System.String)reader["CategoryName"];
			entity.Price = (System.Decimal)reader["Price"];
			entity.Rank = (System.Int32)reader["Rank"];
			entity.State = (System.Boolean)reader["State"];
			entity.StartTime = (System.DateTime)reader["StartTime"];
			entity.EndTime = (System.DateTime)reader["EndTime"];
			// A DBNull Description throws InvalidCastException here, just as it does in Fill.
			entity.Description = (System.String)reader["Description"];
			entity.CreateDateTime = (System.DateTime)reader["CreateDateTime"];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="ServiceRankCategory"/> object from the given DataSet.
		/// </summary>
		/// <param name="dataSet">A <see cref="DataSet"/> object containing a rowset representing the entity's data.</param>
		/// <param name="entity">The <see cref="ServiceRankCategory"/> object to refresh.</param>
    	public static void RefreshEntity(DataSet dataSet, Zennelix.Entities.ServiceRankCategory entity)
		{
			// Only the first row of the first table is used; an empty table throws
			// IndexOutOfRangeException.
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			entity.ServiceRankCategoryID = (System.Int32)dataRow["ServiceRankCategoryID"];
			entity.CategoryName = (System.String)dataRow["CategoryName"];
			entity.Price = (System.Decimal)dataRow["Price"];
			entity.Rank = (System.Int32)dataRow["Rank"];
			entity.State = (System.Boolean)dataRow["State"];
			entity.StartTime = (System.DateTime)dataRow["StartTime"];
			entity.EndTime = (System.DateTime)dataRow["EndTime"];
			entity.Description = (System.String)dataRow["Description"];
			entity.CreateDateTime = (System.DateTime)dataRow["CreateDateTime"];
			// Pending edits are discarded so the entity matches the row.
			entity.AcceptChanges();
		}
		#endregion	
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep load the properties and collections of the current <see cref="Zennelix.Entities.ServiceRankCategory" />
		/// object using the specified deep loading type.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="Zennelix.Entities.ServiceRankCategory"/> object that will be deep loaded.</param>
		/// <param name="deep">Flag that indicates if the loaded entity should be a shallow or deep copy.</param>
		/// <param name="deepLoadType">The <see cref="DeepLoadType"/> that specifies the way in which the load will be applied.</param>
		/// <param name="childTypes">The array of <see cref="System.Type"/> objects that filter the properties that will be fetched.</param>
		/// <param name="innerList">The list of child entities to exclude while deep loading.  Useful for avoiding certain properties or collections.</param>
		internal override void DeepLoad(TransactionManager transactionManager, Zennelix.Entities.ServiceRankCategory entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;

			// No handlers are registered, so DeepLoad does nothing beyond the null check.
			System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, object>> deepHandles = new System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, object>>();
			
			#region Composite Parent Properties

			#endregion
			
			#region Composite Child Properties
			#endregion

			// Fire all deep load items
			foreach (KeyValuePair<System.Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
		} 
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the Zennelix.Entities.ServiceRankCategory object.
		/// </summary>
		/// <param name="transactionManager">The <see cref="Zennelix.Data.TransactionManager"/> object.</param>
		/// <param name="entity">The Zennelix.Entities.ServiceRankCategory object to save.</param>
		/// <param name="deepSaveType">Flag that determines what kind of object graph to save.</param>
		/// <param name="childTypes">The Type Array that determines which child object to Save.</param>
		/// <param name="innerList">The inner list of child objects to exclude while saving.</param> 
		/// <returns>Returns true if operation was successful.</returns>
		/// <exception cref="System.Data.SqlClient.SqlException">Thrown if any of the queries failed.</exception>
		internal override bool DeepSave(TransactionManager transactionManager, Zennelix.Entities.ServiceRankCategory entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false without saving.
			if (entity == null)
				return false;

			// The entity is saved before any deep-save handlers run; no handlers are registered,
			// so this is the only work done.
			Save(transactionManager, entity);

			System.Collections.Generic.Dictionary<System.Delegate, object> deepHandles = new System.Collections.Generic.Dictionary<System.Delegate, object>();

			#region Composite Children
			#endregion
			
			#region Composite Parents
			#endregion

			// Fire all deep save items
			foreach (KeyValuePair<System.Delegate, object> pair in deepHandles)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;

			// True is returned whenever Save did not throw; errors surface as exceptions.
			return true;
		}
		#endregion
	} // end class
	
	#region ServiceRankCategoryFilterBuilder
	
	/// <summary>
	/// Class that provides easy, object-oriented filter creation mechanism thru its methods and operator overloads.
	/// </summary>
	[CLSCompliant(true)]
	public class ServiceRankCategoryFilterBuilder : SqlFilterBuilder<ServiceRankCategoryColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceRankCategoryFilterBuilder"/> class.
		/// </summary>
		public ServiceRankCategoryFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceRankCategoryFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Ignores the filter item's casing.</param>
		public ServiceRankCategoryFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceRankCategoryFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Ignores the filter item's casing.</param>
		/// <param name="useAnd">Use the <c>AND</c> delimiter when appending to the filter.</param>
		public ServiceRankCategoryFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion
	}
	
	#endregion

	#region ServiceRankCategoryParameterBuilder
	
	/// <summary>
	/// Class that provides easy, object-oriented parameterized filter creation mechanism 
	///	thru its methods and operator overloads.
	/// </summary>	
	[CLSCompliant(true)]
	public class ServiceRankCategoryParameterBuilder : ParameterizedSqlFilterBuilder<ServiceRankCategoryColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceRankCategoryParameterBuilder"/> class.
		/// </summary>
		public ServiceRankCategoryParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceRankCategoryParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> filter ignores case .</param>
		public ServiceRankCategoryParameterBuilder(bool ignoreCase) : base( ignoreCase ) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceRankCategoryParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> filter ignores case </param>
		/// <param name="useAnd">Use the <c>AND</c> delimiter when appending to the filter.</param>
		public ServiceRankCategoryParameterBuilder(bool ignoreCase, bool useAnd) : base( ignoreCase, useAnd ) { }
		#endregion
	}
	#endregion
	
} // end namespace
