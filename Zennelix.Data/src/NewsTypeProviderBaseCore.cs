#region Using Directives
using System;
using System.Data;

using Zennelix.Entities;
#endregion

namespace Zennelix.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="NewsTypeProviderBase"/> implementation.
	/// It exposes methods that allows working with <see cref="NewsType"/> in the database. 
	/// </summary>
	/// <remarks>
	/// Custom Implementations of this class may be written in <see cref="NewsTypeProviderBase"/> class.
	/// </remarks>
	public abstract class NewsTypeProviderBaseCore : EntityProviderBase<Zennelix.Entities.NewsType, Zennelix.Entities.NewsTypeKey>
	{
		#region Delete methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Zennelix.Data.TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Zennelix.Entities.NewsTypeKey key)
		{
			return Delete(transactionManager, key.TypeId);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="typeId"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 typeId)
		{
			return Delete(null, typeId);
		}

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Zennelix.Data.TransactionManager"/> object.</param>
		/// <param name="typeId"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 typeId);

		#endregion Delete methods
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the key passed.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Zennelix.Data.TransactionManager"/> object.</param>
		/// <param name="key"><see cref="Zennelix.Entities.NewsTypeKey"/> key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="Zennelix.Entities.NewsType"/> instance.</returns>
		public override Zennelix.Entities.NewsType Get(TransactionManager transactionManager, Zennelix.Entities.NewsTypeKey key, int start, int pageLength)
		{
			int count = -1;
			return GetByTypeId(transactionManager, key.TypeId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.	
		/// </summary>
		/// <param name="typeId"></param>
		/// <returns>An instance of <see cref="Zennelix.Entities.NewsType"/> class.</returns>
		public Zennelix.Entities.NewsType GetByTypeId(System.Int32 typeId)
		{
			int count = -1;
			return GetByTypeId(null, typeId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Zennelix.Data.TransactionManager"/> object.</param>
		/// <param name="typeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>An instance of <see cref="Zennelix.Entities.NewsType"/> class.</returns>
		public abstract Zennelix.Entities.NewsType GetByTypeId(TransactionManager transactionManager, System.Int32 typeId, int start, int pageLength, out int count);
						
		#endregion "Get By Index Functions"
		
		#region Fill Collection
		
		/// <summary>
		/// 	Fill a TList&lt;NewsType&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">'NewsType' table DataReader to read from. </param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>a Collection of <see cref="Zennelix.Entities.NewsType"/></returns>
		public static TList<NewsType> Fill(IDataReader reader, TList<NewsType> rows, int start, int pageLength)
		{
			#region Move to First Record
			for (int i = 0; i < start; i++)
			{
				if(!reader.Read()) return rows; // No more rows to read
			}
			#endregion
							
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read()) break;
				
				string key = null;
				NewsType c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// For TypeId 42 the key is "NewsType|42".
					key = new System.Text.StringBuilder("NewsType")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("TypeId")))?0:(System.Int32)reader["TypeId"]).ToString();
					c = EntityManager.LocateOrCreate<NewsType>(
					key.ToString(), // EntityTrackingKey
					"NewsType",  //Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking); // Track this entity?
				}
				else
				{
					c = new NewsType();
				}
				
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
					c.SuppressEntityEvents = true;
					
					c.TypeId = (System.Int32)reader["TypeId"];
					c.ParentId = (reader.IsDBNull(reader.GetOrdinal("ParentId")))?null:(System.Int32?)reader["ParentId"];
					c.TypeName = (reader.IsDBNull(reader.GetOrdinal("TypeName")))?null:(System.String)reader["TypeName"];
					c.Property = (System.Byte)reader["Property"];
					c.Description = (reader.IsDBNull(reader.GetOrdinal("Description")))?null:(System.String)reader["Description"];
					c.ReadOnly = (reader.IsDBNull(reader.GetOrdinal("ReadOnly")))?null:(System.Boolean?)reader["ReadOnly"];
					c.CreateDateTime = (reader.IsDBNull(reader.GetOrdinal("CreateDateTime")))?null:(System.DateTime?)reader["CreateDateTime"];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}
		#endregion
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based on the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="transactionManager"><see cref="Zennelix.Data.TransactionManager"/> object.</param>
		/// <param name="entity">The target bulk loaded entity.</param>
		/// <param name="deep">Flag to set deep or shallow mode.</param>
		/// <param name="deepLoadType"><see cref="DeepLoadType"/> Enumeration to Include/Exclude children.</param>
		/// <param name="childTypes">Array of Types that map to the Property Collections of the Type requested.</param>
		/// <param name="innerList"><see cref="DeepSession"/> object.</param>
		internal override void DeepLoad(TransactionManager transactionManager, Zennelix.Entities.NewsType entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// NewsType has no child collections, so there is nothing to load.
		}
		
		/// <summary>
		/// Deep Save the <see cref="IEntity"/> object using the <see cref="DeepSaveType"/> enum.
		/// </summary>
		/// <param name="transactionManager"><see cref="Zennelix.Data.TransactionManager"/> object.</param>
		/// <param name="entity">The top level entity instance that you want to persists.</param>
		/// <param name="deepSaveType"><see cref="DeepSaveType"/> Enumeration to Include/Exclude children.</param>
		/// <param name="childTypes">Array of Types that map to the Property Collections of the Type requested.</param>
		/// <param name="innerList"><see cref="DeepSession"/> object.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		internal override bool DeepSave(TransactionManager transactionManager, Zennelix.Entities.NewsType entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)	
		{
			if (entity == null)
			{
				return false;
			}
			
			// NewsType has no child collections, so only the entity itself is saved.
			Save(transactionManager, entity);
			return true;
		}
		#endregion
	} // end class
} // end namespace
