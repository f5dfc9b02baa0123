#region Using Directives
using System;
using Zennelix.Entities;
using Zennelix.Data.Bases;
#endregion

namespace Zennelix.Data
{
	/// <summary>
	/// Base class of every entity provider: the data source operations a provider implements and
	/// the overloads built on them.
	/// </summary>
	/// <typeparam name="Entity">The entity type.</typeparam>
	/// <typeparam name="EntityKey">The key type of the entity.</typeparam>
	public abstract class EntityProviderBase<Entity, EntityKey>
		where Entity : IEntity, new()
		where EntityKey : IEntityKey, new()
	{
		#region Data Requests
		/// <summary>
		/// Called before a command is sent to the data source.
		/// </summary>
		protected void OnDataRequesting(CommandEventArgs e)
		{
		}

		/// <summary>
		/// Called after a command has been run against the data source.
		/// </summary>
		protected void OnDataRequested(CommandEventArgs e)
		{
		}
		#endregion

		#region Abstract Members
		/// <summary>
		/// Gets the row of the key.
		/// </summary>
		public abstract Entity Get(TransactionManager transactionManager, EntityKey key, int start, int pageLength);

		/// <summary>
		/// Deletes the row of the key; true if a row was deleted.
		/// </summary>
		public abstract bool Delete(TransactionManager transactionManager, EntityKey key);

		/// <summary>
		/// Loads the child objects of the entity.
		/// </summary>
		internal abstract void DeepLoad(TransactionManager transactionManager, Entity entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList);

		/// <summary>
		/// Saves the entity and its child objects.
		/// </summary>
		internal abstract bool DeepSave(TransactionManager transactionManager, Entity entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList);

		/// <summary>
		/// Gets a page of all rows; <paramref name="count"/> receives the number of all rows.
		/// </summary>
		public abstract TList<Entity> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count);

		/// <summary>
		/// Gets a page of the rows the where clause selects, in the given order; <paramref name="count"/>
		/// receives the number of all selected rows.
		/// </summary>
		public abstract TList<Entity> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count);

		/// <summary>
		/// Gets a page of the rows that match the column=value conditions of the where clause.
		/// </summary>
		public abstract TList<Entity> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count);

		/// <summary>
		/// Gets a page of the rows that match the filter parameters, in the given order.
		/// </summary>
		public abstract TList<Entity> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count);

		/// <summary>
		/// Inserts the entity; true if a row was inserted.
		/// </summary>
		public abstract bool Insert(TransactionManager transactionManager, Entity entity);

		/// <summary>
		/// Updates the row of the entity; true if a row was updated.
		/// </summary>
		public abstract bool Update(TransactionManager transactionManager, Entity entity);

		/// <summary>
		/// Inserts the added entities of the list.
		/// </summary>
		public abstract void BulkInsert(TransactionManager transactionManager, TList<Entity> entities);
		#endregion

		#region Overloads
		/// <summary>
		/// Inserts the entity; true if a row was inserted.
		/// </summary>
		public bool Insert(Entity entity)
		{
			return Insert(null, entity);
		}

		/// <summary>
		/// Updates the row of the entity; true if a row was updated.
		/// </summary>
		public bool Update(Entity entity)
		{
			return Update(null, entity);
		}

		/// <summary>
		/// Gets the rows that match the column=value conditions of the where clause, for example
		/// "UserName='a' AND Password='b'".
		/// </summary>
		public TList<Entity> Find(string whereClause)
		{
			int count;
			return Find(null, whereClause, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// Gets a page of the rows the where clause selects, in the given order.
		/// </summary>
		public TList<Entity> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			return GetPaged(null, whereClause, orderBy, start, pageLength, out count);
		}

		/// <summary>
		/// Gets all rows.
		/// </summary>
		public TList<Entity> GetAll()
		{
			int count;
			return GetAll(null, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// Saves the entity as its state asks: an added one is inserted, a changed one updated and
		/// one marked for deletion deleted; an unchanged one is left alone.
		/// </summary>
		public Entity Save(TransactionManager transactionManager, Entity entity)
		{
			switch (entity.EntityState)
			{
				case EntityState.Added:
					Insert(transactionManager, entity);
					break;
				case EntityState.Changed:
					Update(transactionManager, entity);
					break;
				case EntityState.Deleted:
					Delete(transactionManager, ((IEntityId<EntityKey>)entity).EntityId);
					break;
			}
			return entity;
		}
		#endregion
	}
}
