#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections; 
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Zennelix.Entities;
using Zennelix.Entities.Tracking;
#endregion

namespace Zennelix.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="NewsProviderBase"/> implementation.
	/// It exposes methods that allows working with <see cref="News"/> in the database. 
	/// </summary>
	/// <remarks>
	/// Custom Implementations of this class may be written in <see cref="NewsProviderBase"/> class.
	/// </remarks>
	public abstract class NewsProviderBaseCore : EntityProviderBase<Zennelix.Entities.News, Zennelix.Entities.NewsKey>
	{
		#region Delete methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Zennelix.Data.TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Zennelix.Entities.NewsKey key)
		{
			// The key must not be null. Only its NewsID selects the row, so this overload and the
			// Guid overload delete the same row.
			return Delete(transactionManager, key.NewsID);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// Deletes based on a primary key(s).
		/// </remarks>
		/// <param name="newsID"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Guid newsID)
		{
			// Runs with a null transaction manager; the abstract overload receives exactly that
			// null.
			return Delete(null, newsID);
		}

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Zennelix.Data.TransactionManager"/> object.</param>
		/// <param name="newsID"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Guid newsID);

		#endregion Delete methods
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the key passed.
		/// </summary>
		/// <param name="transactionManager">The transaction manager object that contains the connection and transaction object for the transaction</param>
		/// <param name="key"><see cref="Zennelix.Entities.NewsKey"/> key.</param>
		/// <param name="start">The row number (1-based) based on the <see cref="DbCommand"/> that identifies the first row to return. </param>
		/// <param name="pageLength">Number of rows to return in the rowset from the <see cref="DbCommand"/></param>
		/// <returns>Returns an instance of <see cref="Zennelix.Entities.News"/> instance.</returns>
		public override Zennelix.Entities.News Get(TransactionManager transactionManager, Zennelix.Entities.NewsKey key, int start, int pageLength)
		{
			// Maps the key to its NewsID and forwards the paging values unchanged.
			return GetByNewsID(transactionManager, key.NewsID, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.	
		/// </summary>
		/// <param name="newsID"></param>
		/// <returns>An instance of <see cref="Zennelix.Entities.News"/> class.</returns>
		public Zennelix.Entities.News GetByNewsID(System.Guid newsID)
		{
			// A start of 0 with pageLength int.MaxValue asks for the whole result with no rows
			// skipped. The total count is thrown away.
			int count = -1;
			return GetByNewsID(null,newsID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// 	Result contains FK data as well.
		/// </summary>
		/// <remarks>
		/// 	Deep load method. Use this method to retrieve the results of an SP to leverage the deep loading capability.
		/// </remarks>
		/// <param name="newsID"></param>
		/// <param name="start">The row number (1-based) based on the <see cref="DbCommand"/> that identifies the first row to return. </param>
		/// <param name="pageLength">Number of rows to return in the rowset from the <see cref="DbCommand"/></param>
		/// <returns>An instance of <see cref="Zennelix.Entities.News"/> class.</returns>
		public Zennelix.Entities.News GetByNewsID(System.Guid newsID, int start, int pageLength)
		{
			// The total row count is discarded here; use the overload with an out count to receive
			// it.
			int count = -1;
			return GetByNewsID(null, newsID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// 	Result filtered by the associated FK
		/// </summary>
		/// <param name="transactionManager">A <see cref="Zennelix.Data.TransactionManager"/> object.</param>
		/// <param name="newsID"></param>
		/// <returns>An instance of <see cref="Zennelix.Entities.News"/> class.</returns>
		public Zennelix.Entities.News GetByNewsID(TransactionManager transactionManager, System.Guid newsID)
		{
			// Asks for the whole result within the caller's transaction manager; the count is
			// discarded.
			int count = -1;
			return GetByNewsID(transactionManager, newsID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// 	Result contains FK data as well.
		/// </summary>
		/// <remarks>
		/// 	Deep load method. Use this method to retrieve the results of an SP to leverage the deep loading capability.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="Zennelix.Data.TransactionManager"/> object.</param>
		/// <param name="newsID"></param>
		/// <param name="start">The row number (1-based) based on the <see cref="DbCommand"/> that identifies the first row to return. </param>
		/// <param name="pageLength">Number of rows to return in the rowset from the <see cref="DbCommand"/></param>
		/// <returns>An instance of <see cref="Zennelix.Entities.News"/> class.</returns>
		public Zennelix.Entities.News GetByNewsID(TransactionManager transactionManager, System.Guid newsID, int start, int pageLength)
		{
			// Same forwarding as the overload without a transaction manager, but keeps the
			// caller's transaction manager and drops the count.
			int count = -1;
			return GetByNewsID(transactionManager, newsID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// 	Result contains FK data as well.
		/// </summary>
		/// <remarks>
		/// 	Deep load method. Use this method to retrieve the results of an SP to leverage the deep loading capability.
		/// </remarks>
		/// <param name="newsID"></param>
		/// <param name="start">The row number (1-based) based on the <see cref="DbCommand"/> that identifies the first row to return. </param>
		/// <param name="pageLength">Number of rows to return in the rowset from the <see cref="DbCommand"/></param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>An instance of <see cref="Zennelix.Entities.News"/> class.</returns>
		public Zennelix.Entities.News GetByNewsID(System.Guid newsID, int start, int pageLength, out int count)
		{
			return GetByNewsID(null, newsID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Zennelix.Data.TransactionManager"/> object.</param>
		/// <param name="newsID"></param>
		/// <param name="start">The row number (1-based) based on the <see cref="DbCommand"/> that identifies the first row to return. </param>
		/// <param name="pageLength">Number of rows to return in the rowset from the <see cref="DbCommand"/></param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>An instance of <see cref="Zennelix.Entities.News"/> class.</returns>
		public abstract Zennelix.Entities.News GetByNewsID(TransactionManager transactionManager, System.Guid newsID, int start, int pageLength, out int count);
						
		#endregion "Get By Index Functions"
		
		#region Fill Collection
		
		/// <summary>
		/// 	Fill a TList&lt;News&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">'NEWS' table DataReader to read from. </param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">The row number (1-based) based on the <see cref="DbCommand"/> that identifies the first row to return. </param>
		/// <param name="pageLength">Number of rows to return in the rowset from the <see cref="DbCommand"/></param>
		/// <returns>a Collection of <see cref="Zennelix.Entities.News"/></returns>
		public static TList<News> Fill(IDataReader reader, TList<News> rows, int start, int pageLength)
		{
			#region Move to First Record
			// Skips exactly start rows before collecting, so start 0 begins with the first row.
			// With start 2 and pageLength 5 the result holds rows 3 to 7. If the reader ends while
			// skipping, rows comes back as it was passed in.
			for (int i = 0; i < start; i++)
			{
				if(!reader.Read()) return rows; // No more rows to read
			}
			#endregion
							
			// Stops after pageLength rows or when the reader runs out, whichever comes first. New
			// entities are appended to whatever rows already held.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read()) break;
				
				// When the entity factory is off, key stays null and that null is stored as the
				// EntityTrackingKey.
				string key = null;
				News c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is the type name, a bar and the NewsID text, so every row
					// with the same NewsID maps to the same key.
					key = new System.Text.StringBuilder("News")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("NewsID")))?Guid.Empty:(System.Guid)reader["NewsID"]).ToString();
					// With tracking enabled, this may hand back an instance already held for the
					// key instead of a new one.
					c = EntityManager.LocateOrCreate<News>(
					key.ToString(), // EntityTrackingKey
					"News",  //Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking); // Track this entity?
				}
				else
				{
					c = new News();
				}
				
				
				// Column values overwrite the instance in only three cases: tracking is off, the
				// instance is newly Added, or the load policy allows it. PreserveChanges
				// overwrites only Unchanged instances, while DiscardChanges also overwrites
				// Changed ones. In any other state, such as an edited tracked instance under
				// PreserveChanges, the in-memory values stay, but the instance is still added to
				// rows.
				if (!DataRepository.Provider.EnableEntityTracking || 
				c.EntityState == EntityState.Added ||
				(DataRepository.Provider.EnableEntityTracking &&
					(
						(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
						(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))
					)
				)
				)
				{						
					// Events stay suppressed while the properties are set, so loading raises no
					// per-property change notifications. They are switched back on only after
					// AcceptChanges.
					c.SuppressEntityEvents = true;
					
					// NewsID, TypeID, CommendTimes and both dates are read with a plain cast and
					// must not be NULL, or the unboxing throws InvalidCastException. The other
					// columns map NULL to null.
					c.NewsID = (System.Guid)reader["NewsID"];
					// Records the loaded key as the original key value, matching the row as
					// stored.
					c.OriginalNewsID = c.NewsID;
					c.TypeID = (int)reader["TypeID"];
					c.Tags = (reader.IsDBNull(reader.GetOrdinal("Tags")))?null:(string)reader["Tags"];
					c.Title = (reader.IsDBNull(reader.GetOrdinal("Title")))?null:(string)reader["Title"];
					c.Contents = (reader.IsDBNull(reader.GetOrdinal("Contents")))?null:(string)reader["Contents"];
					c.Hits = (reader.IsDBNull(reader.GetOrdinal("Hits")))?null:(System.Int32?)reader["Hits"];
					c.CommendTimes = (int)reader["CommendTimes"];
					c.IsDeleted = (reader.IsDBNull(reader.GetOrdinal("IsDeleted")))?null:(System.Boolean?)reader["IsDeleted"];
					c.CreateDateTime = (System.DateTime)reader["CreateDateTime"];
					c.LastUpdatedDateTime = (System.DateTime)reader["LastUpdatedDateTime"];
					c.EntityTrackingKey = key;
					// Makes the freshly loaded values the accepted state, so the entity does not
					// look edited after loading.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// Added even when the branch above left the instance untouched.
				rows.Add(c);
			}
			return rows;
		}
		#endregion
		
		#region Refill Entity
		
		/// <summary>
		/// Refills the target instance from the <see cref="IDataReader"/> to the <see cref="Zennelix.Entities.News"/>.
		/// </summary>
		/// <param name="reader">'NEWS' table DataReader to read from. </param>
		/// <param name="entity">The entity instance to refill.</param>
		public static void RefreshEntity(IDataReader reader, Zennelix.Entities.News entity)
		{
			// Reads only the next row. If there is none, the entity keeps its current values; any
			// further rows are ignored.
			if (!reader.Read()) return;

			entity.NewsID = (System.Guid)reader["NewsID"];
			entity.OriginalNewsID = (System.Guid)reader["NewsID"];
			entity.TypeID = (int)reader["TypeID"];
			entity.Tags = (reader.IsDBNull(reader.GetOrdinal("Tags")))?null:(string)reader["Tags"];
			entity.Title = (reader.IsDBNull(reader.GetOrdinal("Title")))?null:(string)reader["Title"];
			entity.Contents = (reader.IsDBNull(reader.GetOrdinal("Contents")))?null:(string)reader["Contents"];
			entity.Hits = (reader.IsDBNull(reader.GetOrdinal("Hits")))?null:(System.Int32?)reader["Hits"];
			entity.CommendTimes = (int)reader["CommendTimes"];
			entity.IsDeleted = (reader.IsDBNull(reader.GetOrdinal("IsDeleted")))?null:(System.Boolean?)reader["IsDeleted"];
			entity.CreateDateTime = (System.DateTime)reader["CreateDateTime"];
			entity.LastUpdatedDateTime = (System.DateTime)reader["LastUpdatedDateTime"];
			// The refreshed values become the accepted state. The EntityTrackingKey is not touched
			// here.
			entity.AcceptChanges();
		}
		#endregion
		
		#region Refill DataSet
		
		/// <summary>
		/// Refills the target DataSet from the <see cref="DataSet"/> to the <see cref="Zennelix.Entities.News"/>.
		/// </summary>
		/// <param name="dataSet">'NEWS' table DataSet to read from. </param>
		/// <param name="entity">The entity instance to refill.</param>
		public static void RefreshEntity(DataSet dataSet, Zennelix.Entities.News entity)
		{
			// Uses only the first row of the first table. An empty DataSet or an empty table
			// throws IndexOutOfRangeException.
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			entity.NewsID = (System.Guid)dataRow["NewsID"];
			entity.OriginalNewsID = (System.Guid)dataRow["NewsID"];
			entity.TypeID = (int)dataRow["TypeID"];
			// Nullable columns are tested with Convert.IsDBNull. NewsID, TypeID, CommendTimes and
			// the dates are cast directly and must hold values.
			entity.Tags = Convert.IsDBNull(dataRow["Tags"]) ? null : (System.String)dataRow["Tags"];
			entity.Title = Convert.IsDBNull(dataRow["Title"]) ? null : (System.String)dataRow["Title"];
			entity.Contents = Convert.IsDBNull(dataRow["Contents"]) ? null : (System.String)dataRow["Contents"];
			entity.Hits = Convert.IsDBNull(dataRow["Hits"]) ? null : (System.Int32?)dataRow["Hits"];
			entity.CommendTimes = (int)dataRow["CommendTimes"];
			entity.IsDeleted = Convert.IsDBNull(dataRow["IsDeleted"]) ? null : (System.Boolean?)dataRow["IsDeleted"];
			entity.CreateDateTime = (System.DateTime)dataRow["CreateDateTime"];
			entity.LastUpdatedDateTime = (System.DateTime)dataRow["LastUpdatedDateTime"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based on the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child FK data based on the deepLoadType
		/// </remarks>
		/// <param name="transactionManager"><see cref="Zennelix.Data.TransactionManager"/> object.</param>
		/// <param name="entity">The target bulk loaded entity.</param>
		/// <param name="deep">Flag to set deep or shallow mode 
		/// <br>When False (Shallow) - then only Properties of the Type are hydrated</br>
		/// <br>When True (Deep)	then Properties of the Type and all child property collections are hydrated</br>
		/// </param>
		/// <param name="deepLoadType">
		/// 	<see cref="DeepLoadType"/> Enumeration to Include/Exclude (Lazy Load | DeepLoad | EntityType)
		///		<br>When 'IncludeChildren' is set,  Encapsulated objects = the Properties specified in the type array are deep/lazy loaded</br>
		///		<br>When 'ExcludeChildren' is set, Encapsulated objects = the only those properties 'NOT' found in the type array are deep/lazy loaded</br>
		/// </param>
		/// <param name="childTypes">
		/// Array of Types that map to the Property Collections of the Type requested.
		/// <br>Allows the user to controll the depth of the graph. </br>
		/// <br>When the 'deepLoadType' parameter is set to 'IncludeChildren', the only properties that are loaded are those specified in this array.
		///	<br>When the 'deepLoadType' parameter is set to 'ExcludeChildren', the only properties that are loaded are those 'not' specified in this array.</br>
		/// </param> 
		internal override void DeepLoad(TransactionManager transactionManager, Zennelix.Entities.News entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored rather than rejected.
			if(entity == null) return;

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			if (deepHandles != null)
			{	//Fire all DataReader Property Item delegates
				// Each value must be an object[] of arguments that fits its delegate; anything
				// else fails either the cast or the invocation.
				foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
					pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
		}
		
		/// <summary>
		/// Deep Save the <see cref="IEntity"/> object using the <see cref="DeepSaveType"/> enum.
		/// By Default it only saves one level deep (The immediate Properties of this Type).
		/// </summary>
		/// <param name="transactionManager"><see cref="Zennelix.Data.TransactionManager"/> object.</param>
		/// <param name="entity">The top level entity instance that you want to persists.</param>
		/// <param name="deepSaveType">
		/// <see cref="DeepSaveType"/> Enumeration to Include/Exclude (Save | Update)
		///		<br>When 'IncludeChildren' is set, the properties(depth) specified in the type array are Saved</br>
		///		<br>When 'ExcludeChildren' is set, the properties(depth) 'not' found in the type array are Saved</br>
		/// </param>
		/// <param name="childTypes">
		/// Array of Types that map to the Property Collections of the Type requested.
		/// <br>Allows the user to controll the depth of the graph. </br>
		/// <br>When the 'deepSaveType' parameter is set to 'IncludeChildren', the only properties that are saved are those specified in this array.
		///	<br>When the 'deepSaveType' parameter is set to 'ExcludeChildren', the only properties that are saved are those 'not' specified in this array.</br>
		/// </param> 
		/// <param name="innerList">A Hashtable of child Types that allows the user to effectively
		/// set the depth of the graph by passing in a List of Types to be included/excluded.
		///	<br>When the 'deepSaveType' parameter is set to 'IncludeChildren', only Properties for types included in this Hashtable are saved. </br>
		///	<br>When the 'deepSaveType' parameter is set to 'ExcludeChildren', only Properties for types 'not' included in this Hashtable are saved. </br>
		///</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>
		/// Deep Save ("Deep" meaning: Save an entire a graph of connected objects) method.  Allows you to selectively control the depth of the graph.
		/// </remarks>
		internal override bool DeepSave(TransactionManager transactionManager, Zennelix.Entities.News entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)	
		{
			// A null entity returns false without touching the data source.
			if (entity == null)
			{
				return false;
			}
			
			// The entity itself is saved before any update delegates run.
			Save(transactionManager, entity);
			
			Dictionary<System.Delegate, object> deepHandles = new Dictionary<System.Delegate, object>();

			if (deepHandles != null)
			{	// Fire all DataSource Update Methods:  Begin
				foreach(KeyValuePair<System.Delegate, object> pair in deepHandles)
					pair.Key.DynamicInvoke((object[])pair.Value);
				}	//Fire all DataSource Update Methods: End
			// Any non-null entity ends with true here.
			return true;
		}
		#endregion
	} // end class
} // end namespace
