using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Data.Bases;

namespace Zennelix.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ChargeHistoryProviderBase"/> implementation.
	/// It exposes methods to operate against the table as defined in the data source with 
	/// a strong typed object oriented interface. 
	///</summary>
	public abstract class ChargeHistoryProviderBaseCore : EntityProviderBase<Zennelix.Entities.ChargeHistory, Zennelix.Entities.ChargeHistoryKey>
	{
		#region Abstract Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="pkid">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Guid pkid);

		/// <summary>
		/// 	Returns an entity from the datasource by pkid index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="pkid">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">Number of rows returned</param>
		/// <returns> A Zennelix.Entities.ChargeHistory class.</returns>
		public abstract Zennelix.Entities.ChargeHistory GetByPKID(TransactionManager transactionManager, System.Guid pkid, int start, int pageLength, out int count);
		
		#endregion

		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Zennelix.Data.TransactionManager"/> object.</param>
    	/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Zennelix.Entities.ChargeHistoryKey key)
		{
			// Only the PKID part of the key is used, so any other state carried by the key object
			// plays no part in which row is deleted.
			return Delete(transactionManager, key.PKID);
		}

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="pkid">Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Guid pkid)
		{
			// Passing a null transaction manager lets the concrete provider run the delete outside
			// any caller-owned transaction.
			return Delete(null, pkid);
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
		/// <returns> Returns an instance of the <see cref="Zennelix.Entities.ChargeHistory"/> class.</returns>
		public override Zennelix.Entities.ChargeHistory Get(TransactionManager transactionManager, Zennelix.Entities.ChargeHistoryKey key, int start, int pageLength)
		{
			// This four-argument call resolves to the overload below that discards the row count,
			// so callers of Get never see how many rows matched.
			return GetByPKID(transactionManager, key.PKID, start, pageLength);
		}

		#region GetByPKID

		/// <summary>
		/// 	Returns an entity from the datasource by pkid index.
		/// </summary>
		/// <param name="pkid">. Primary Key.</param>
		/// <returns> A Zennelix.Entities.ChargeHistory class.</returns>
		public Zennelix.Entities.ChargeHistory GetByPKID(System.Guid pkid)
		{
			// The count is always overwritten by the out parameter; the initial -1 only satisfies
			// definite assignment.
			int count = -1;
			// A start of 0 with int.MaxValue as page length means "no paging", so every matching
			// row is read before the single entity is returned.
			return GetByPKID(null, pkid, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Returns an entity from the datasource by pkid index.
		/// </summary>
		/// <param name="pkid">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns> A Zennelix.Entities.ChargeHistory class.</returns>
		public Zennelix.Entities.ChargeHistory GetByPKID(System.Guid pkid, int start, int pageLength)
		{
			int count = -1;
			// With a null transaction manager the lookup runs on its own connection, not inside
			// any open transaction.
			return GetByPKID(null, pkid, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Returns an entity from the datasource by pkid index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="pkid">. Primary Key.</param>
		/// <returns> A Zennelix.Entities.ChargeHistory class.</returns>
		public Zennelix.Entities.ChargeHistory GetByPKID(TransactionManager transactionManager, System.Guid pkid)
		{
			int count = -1;
			// Same unpaged lookup as above, but it reuses the caller's transaction so uncommitted
			// rows in that transaction are visible.
			return GetByPKID(transactionManager, pkid, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Returns an entity from the datasource by pkid index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="pkid">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns> A Zennelix.Entities.ChargeHistory class.</returns>
		public Zennelix.Entities.ChargeHistory GetByPKID(TransactionManager transactionManager, System.Guid pkid, int start, int pageLength)
		{
			int count = -1;
			return GetByPKID(transactionManager, pkid, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Returns an entity from the datasource by pkid index.
		/// </summary>
		/// <param name="pkid">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">Number of rows returned</param>
		/// <returns> A Zennelix.Entities.ChargeHistory class.</returns>
		public Zennelix.Entities.ChargeHistory GetByPKID(System.Guid pkid, int start, int pageLength, out int count)
		{					
			// Only the transaction manager is defaulted here; the paging values and the count pass
			// straight through to the abstract overload.
			return GetByPKID(null, pkid, start, pageLength, out count);
			
		}
		#endregion
		
		#endregion Get By Index Methods
		
		#region Fill Methods
		
		/// <summary>
		/// Fill the <see cref="TList{ChargeHistory}"/> class from the given <see cref="IDataReader"/> instance.
		/// </summary>
		/// <param name="reader">A DataReader object enumerating the data source.</param>
		/// <param name="rows">A list of Zennelix.Entities.ChargeHistory objects to enumerate.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		public static TList<Zennelix.Entities.ChargeHistory> Fill(IDataReader reader, TList<Zennelix.Entities.ChargeHistory> rows, int start, int pageLength)
		{
			///Modified to accomodate reading from the middle of the reader

			// skip to the first row specified (all datasources are not nessesarily readable in reverse)
			for (int i = 0; i < start; i++)
			{
				// If the reader runs out while skipping, the list comes back unchanged, so a start
				// beyond the row count yields no new rows rather than an error.
				if (!reader.Read())
					return rows;
			}

			// read up to the next N records only
			for (int i = 0; i < pageLength; i++)
			{
				// Running out of rows before pageLength is reached is normal and just ends the
				// page early.
				if (!reader.Read())
					break;

				// The key stays null when the entity factory is off, so EntityTrackingKey is later
				// set to null for entities built directly.
				string key = null;
				Zennelix.Entities.ChargeHistory c = null;
				
				if (Zennelix.Data.DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is "ChargeHistory|" followed by the PKID; a null PKID maps
					// to Guid.Empty, so all such rows would share one tracked instance.
					key = new System.Text.StringBuilder("ChargeHistory")
									.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("PKID")))?System.Guid.Empty:(System.Guid)reader["PKID"]).ToString();
					// With tracking on, LocateOrCreate may return an instance already held by
					// EntityManager, so two reads of the same PKID can give the same object.
					c = EntityManager.LocateOrCreate<ChargeHistory>(
					key.ToString(), // EntityTrackingKey
								"ChargeHistory",  //Creational Type
								Data.DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
								Data.DataRepository.Provider.EnableEntityTracking); // Should we track this entity
				}
				else
				{
					c = new Zennelix.Entities.ChargeHistory();
				}
				// Column values are copied only when tracking is off, the entity is newly Added,
				// or the load policy allows it: PreserveChanges overwrites only Unchanged
				// entities, while DiscardChanges also overwrites Changed ones. A tracked entity
				// with local edits under PreserveChanges keeps its edits but is still added to the
				// list.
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
					// Events are suppressed while the fields are set so that listeners do not see
					// the half-filled entity as a series of user edits.
					c.SuppressEntityEvents = true;
					// PKID is cast without a null check here, unlike in the key built above; a
					// null PKID reaching this line throws InvalidCastException.
					c.PKID = (System.Guid)reader["PKID"];
					// OriginalPKID records the key as loaded, so a later change to PKID can still
					// be matched against the stored row.
					c.OriginalPKID = c.PKID;
					c.UserID = (System.Int32)reader["UserID"];
					c.ServiceID = (System.Int32)reader["ServiceID"];
					c.ChargeMode = (System.Byte)reader["ChargeMode"];
					c.ChargeType = (System.Byte)reader["ChargeType"];
					c.ChargeCurrency = (System.Byte)reader["ChargeCurrency"];
					c.Amount = (System.Decimal)reader["Amount"];
					c.Balance = (System.Decimal)reader["Balance"];
					c.State = (System.Byte)reader["State"];
					// Message and Remark are the only columns here that accept DBNull; each one
					// becomes null.
					c.Message = (reader.IsDBNull(reader.GetOrdinal("Message"))) ? null : (System.String)reader["Message"];
					c.Remark = (reader.IsDBNull(reader.GetOrdinal("Remark"))) ? null : (System.String)reader["Remark"];
					c.ChargeDateTime = (System.DateTime)reader["ChargeDateTime"];
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the baseline, so the entity
					// reads as Unchanged and is not saved back.
					c.AcceptChanges();
					// Events are turned back on only after AcceptChanges, so the reset of state
					// fires no change notification.
					c.SuppressEntityEvents = false;
				}
				// The entity is added even when the policy check skipped the copy, so the page
				// always has one entry per row read.
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="ChargeHistory"/> object from the given <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">A DataReader object enumerating the data source.</param>
		/// <param name="entity">The <see cref="ChargeHistory"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, Zennelix.Entities.ChargeHistory entity)
		{	
			// Only one row is consumed; with an empty reader the entity is left as it was and no
			// exception is raised.
			if (!reader.Read())
				return;
	
			entity.PKID = (System.Guid)reader["PKID"];
			entity.OriginalPKID = (System.Guid)reader["PKID"];
			entity.UserID = (System.Int32)reader["UserID"];
			entity.ServiceID = (System.Int32)reader["ServiceID"];
			entity.ChargeMode = (System.Byte)reader["ChargeMode"];
			entity.ChargeType = (System.Byte)reader["ChargeType"];
			entity.ChargeCurrency = (System.Byte)reader["ChargeCurrency"];
			entity.Amount = (System.Decimal)reader["Amount"];
			entity.Balance = (System.Decimal)reader["Balance"];
			entity.State = (System.Byte)reader["State"];
			entity.Message = (reader.IsDBNull(reader.GetOrdinal("Message"))) ? null : (System.String)reader["Message"];
			entity.Remark = (reader.IsDBNull(reader.GetOrdinal("Remark"))) ? null : (System.String)reader["Remark"];
			entity.ChargeDateTime = (System.DateTime)reader["ChargeDateTime"];
			// AcceptChanges clears any pending edits, so the entity is left matching the database
			// row.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="ChargeHistory"/> object from the given DataSet.
		/// </summary>
		/// <param name="dataSet">A <see cref="DataSet"/> object containing a rowset representing the entity's data.</param>
		/// <param name="entity">The <see cref="ChargeHistory"/> object to refresh.</param>
    	public static void RefreshEntity(DataSet dataSet, Zennelix.Entities.ChargeHistory entity)
		{
			// Only the first row of the first table is used; an empty table throws
			// IndexOutOfRangeException instead of returning quietly as the reader overload does.
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			entity.PKID = (System.Guid)dataRow["PKID"];
			entity.OriginalPKID = (System.Guid)dataRow["PKID"];
			entity.UserID = (System.Int32)dataRow["UserID"];
			entity.ServiceID = (System.Int32)dataRow["ServiceID"];
			entity.ChargeMode = (System.Byte)dataRow["ChargeMode"];
			entity.ChargeType = (System.Byte)dataRow["ChargeType"];
			entity.ChargeCurrency = (System.Byte)dataRow["ChargeCurrency"];
			entity.Amount = (System.Decimal)dataRow["Amount"];
			entity.Balance = (System.Decimal)dataRow["Balance"];
			entity.State = (System.Byte)dataRow["State"];
			// Convert.IsDBNull does the null test because a DataRow holds DBNull.Value for missing
			// values rather than exposing IsDBNull.
			entity.Message = Convert.IsDBNull(dataRow["Message"]) ? null : (System.String)dataRow["Message"];
			entity.Remark = Convert.IsDBNull(dataRow["Remark"]) ? null : (System.String)dataRow["Remark"];
			entity.ChargeDateTime = (System.DateTime)dataRow["ChargeDateTime"];
			entity.AcceptChanges();
		}
		#endregion	
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep load the properties and collections of the current <see cref="Zennelix.Entities.ChargeHistory" />
		/// object using the specified deep loading type.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="Zennelix.Entities.ChargeHistory"/> object that will be deep loaded.</param>
		/// <param name="deep">Flag that indicates if the loaded entity should be a shallow or deep copy.</param>
		/// <param name="deepLoadType">The <see cref="DeepLoadType"/> that specifies the way in which the load will be applied.</param>
		/// <param name="childTypes">The array of <see cref="System.Type"/> objects that filter the properties that will be fetched.</param>
		/// <param name="innerList">The list of child entities to exclude while deep loading.  Useful for avoiding certain properties or collections.</param>
		internal override void DeepLoad(TransactionManager transactionManager, Zennelix.Entities.ChargeHistory entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;

			// No handlers are ever added, so the loop below runs zero times and DeepLoad does
			// nothing beyond the null check.
			System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, object>> deepHandles = new System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, object>>();
			
			#region Composite Parent Properties

			#endregion
			
			#region Composite Child Properties
			#endregion

			// Fire all deep load items
			foreach (KeyValuePair<System.Delegate, object> pair in deepHandles.Values)
			{
				// Each stored value is cast to object[] to serve as the argument list of its
				// delegate.
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
		} 
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the Zennelix.Entities.ChargeHistory object.
		/// </summary>
		/// <param name="transactionManager">The <see cref="Zennelix.Data.TransactionManager"/> object.</param>
		/// <param name="entity">The Zennelix.Entities.ChargeHistory object to save.</param>
		/// <param name="deepSaveType">Flag that determines what kind of object graph to save.</param>
		/// <param name="childTypes">The Type Array that determines which child object to Save.</param>
		/// <param name="innerList">The inner list of child objects to exclude while saving.</param> 
		/// <returns>Returns true if operation was successful.</returns>
		/// <exception cref="System.Data.SqlClient.SqlException">Thrown if any of the queries failed.</exception>
		internal override bool DeepSave(TransactionManager transactionManager, Zennelix.Entities.ChargeHistory entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false without calling Save, which is the only path here that
			// reports failure.
			if (entity == null)
				return false;

			// The entity itself is saved first, before any handlers in deepHandles run.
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

			// True is returned whenever Save did not throw; failures surface as exceptions rather
			// than as false.
			return true;
		}
		#endregion
	} // end class
	
	#region ChargeHistoryFilterBuilder
	
	/// <summary>
	/// Class that provides easy, object-oriented filter creation mechanism thru its methods and operator overloads.
	/// </summary>
	[CLSCompliant(true)]
	public class ChargeHistoryFilterBuilder : SqlFilterBuilder<ChargeHistoryColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ChargeHistoryFilterBuilder"/> class.
		/// </summary>
		public ChargeHistoryFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ChargeHistoryFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Ignores the filter item's casing.</param>
		public ChargeHistoryFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ChargeHistoryFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Ignores the filter item's casing.</param>
		/// <param name="useAnd">Use the <c>AND</c> delimiter when appending to the filter.</param>
		public ChargeHistoryFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion
	}
	
	#endregion

	#region ChargeHistoryParameterBuilder
	
	/// <summary>
	/// Class that provides easy, object-oriented parameterized filter creation mechanism 
	///	thru its methods and operator overloads.
	/// </summary>	
	[CLSCompliant(true)]
	public class ChargeHistoryParameterBuilder : ParameterizedSqlFilterBuilder<ChargeHistoryColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ChargeHistoryParameterBuilder"/> class.
		/// </summary>
		public ChargeHistoryParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ChargeHistoryParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> filter ignores case .</param>
		public ChargeHistoryParameterBuilder(bool ignoreCase) : base( ignoreCase ) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ChargeHistoryParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> filter ignores case </param>
		/// <param name="useAnd">Use the <c>AND</c> delimiter when appending to the filter.</param>
		public ChargeHistoryParameterBuilder(bool ignoreCase, bool useAnd) : base( ignoreCase, useAnd ) { }
		#endregion
	}
	#endregion
	
} // end namespace
