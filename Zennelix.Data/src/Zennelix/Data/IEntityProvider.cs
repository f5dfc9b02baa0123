#region Using Directives
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using System.Data.SqlTypes;


using System.ComponentModel.Design;

using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Data.Bases;
#endregion

namespace Zennelix.Data
{	
	/// <summary>
	/// Exposes additional methods used to manipulate the entities.
	/// </summary>
	/// <typeparam name="Entity"><see cref="IEntityId{T}"/> class.</typeparam>
	/// <typeparam name="EntityKey">Entity primary key type.</typeparam>
	/// <remarks>
	/// A data access class that implements <see cref="IEntityProvider{T0, T1}"/> is a data access class that provides
	/// other methods beyond the standard data access methods.
	/// An example of when to implement the <see cref="IEntityProvider{T0, T1}"/> interface is for an enumerated table.
	/// </remarks>
	public interface IEntityProvider<Entity, EntityKey>
			where Entity : IEntityId<EntityKey>, new()
			where EntityKey : IEntityKey, new()
	{ 
		///<summary>
		/// Returns the entity for the specified primary key.
		///	</summary>
		///	<param name="mgr">A <see cref="TransactionManager"/> object.</param>
		///	<param name="key"><typeparamref name="EntityKey"/> primary key of the row of data to load.</param>
		///	<returns><typeparamref name="Entity"/> or null if not found.</returns>
        Entity Get(TransactionManager mgr, EntityKey key);

		///<summary>
		/// Loads data from backing store into a collection of <typeparamref name="Entity"/>.
		///	</summary>
		///	<param name="mgr">A <see cref="TransactionManager"/> object.</param>
        TList<Entity> GetAll(TransactionManager mgr);

		///<summary>
		/// Fetches paged data from the backing store into a collection of <typeparamref name="Entity"/>.
		///	</summary>
		///	<param name="mgr">A <see cref="TransactionManager"/> object.</param>
		///	<param name="whereClause">Sql 'where' clause expression.</param>
		///	<param name="orderBy">Sql 'order by' clause expression.</param>
		///	<param name="start">paging start index.</param>
		///	<param name="pageLength">paging page length.</param>
		///	<param name="count">Out. total row count in the database.</param>
        TList<Entity> GetPaged(TransactionManager mgr, string whereClause, string orderBy, int start, int pageLength, out int count);

		///<summary>
		///	Saves a record into the database. 
        /// If an existing record corresponding to the <typeparamref name="EntityKey"/> primary key exists in the database, then the item will be updated. 
        ///	Otherwise a new record is inserted into the database.
		///	The returned <typeparamref name="Entity"/> object will reflect the data as it is saved in the database.
        ///	</summary>
		///	<param name="mgr">A <see cref="TransactionManager"/> object.</param>
        ///	<param name="entity"><typeparamref name="Entity"/> instance data to save.</param>
        bool Insert(TransactionManager mgr, Entity entity);

		/// <summary>
		/// Persists changes on an existing record into the database.
		/// </summary>
		///	<param name="mgr">A <see cref="TransactionManager"/> object.</param>
        ///	<param name="entity"><typeparamref name="Entity"/> instance data to update.</param>
        bool Update(TransactionManager mgr, Entity entity);

        ///<summary>
		/// Deletes a record from the database.
        /// The record to delete corresponds with the <typeparamref name="EntityKey"/> primary key if it exists.
        ///	</summary>
		///	<param name="mgr">A <see cref="TransactionManager"/> object.</param>
        ///	<param name="entity"><typeparamref name="Entity"/> instance data to delete.</param>
        bool Delete(TransactionManager mgr, Entity entity);

		
		/// <summary>
		/// Saves the specified entity in the underlying database. New records will be inserted while 
		/// existing records will be updated.
		/// </summary>
		///	<param name="mgr">A <see cref="TransactionManager"/> object.</param>
        ///	<param name="entity"><typeparamref name="Entity"/> instance data to update.</param>
        Entity Save(TransactionManager mgr, Entity entity);

		/// <summary>
		/// Performs deep save.
		/// </summary>
		///	<param name="mgr">A <see cref="TransactionManager"/> object.</param>
        ///	<param name="entity"><typeparamref name="Entity"/> instance data to update.</param>
        bool DeepSave(TransactionManager mgr, Entity entity);

	} // end entitymanager

	
	/// <summary>
	/// Provides base view access methods.
	/// </summary>
    /// <typeparam name="Entity"><see cref="IEntityId{T}"/> class.</typeparam>
	/// <remarks>
	/// A data access class that implements IEntityViewProvider is a data access class that provides view style access to the data.
	/// </remarks>
	public interface IEntityViewProvider<Entity> 
		where Entity : new() 
	{ 
    
		/// <summary>
		/// Gets rows from the datasource based on the paging procedures.
		/// </summary>
		/// <param name="mgr">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Sql 'where' clause expression.</param>
		/// <param name="orderBy">Sql 'order by' clause expression.</param>
		/// <param name="start">paging start index.</param>
		/// <param name="pageLength">paging page length.</param>
		/// <param name="count">Out. total row count in the database.</param>			
        VList<Entity> Get(TransactionManager mgr, string whereClause, string orderBy, int start, int pageLength, out int count);

		/// <summary>
		/// Gets rows from the datasource based on the paging procedures.
		/// </summary>
		/// <param name="mgr">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Sql 'where' clause expression.</param>
		/// <param name="orderBy">Sql 'order by' clause expression.</param>
		/// <param name="start">paging start index.</param>
		/// <param name="pageLength">paging page length.</param>
		/// <param name="count">Out. total row count in the database.</param>			
        VList<Entity> GetPaged(TransactionManager mgr, string whereClause, string orderBy, int start, int pageLength, out int count);
        
        /// <summary>
        ///  Gets All records from the database using the specified paging parameters.
        /// </summary>
		/// <param name="mgr">A <see cref="TransactionManager"/> object.</param>
        /// <param name="start">The starting index for paging.</param>
        /// <param name="pageLength">The ending index for paging.</param>
        /// <param name="count">Out. total row count</param>
        VList<Entity> GetAll(TransactionManager mgr, int start, int pageLength, out int count);
        
        
		/// <summary>
		/// Finds paged records. Use <see cref="SqlFilterParameter"/> and <see cref="SqlParameter"/>
		/// to escape the where clause statements automatically.
		/// </summary>
		/// <param name="mgr">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects used to 
		/// build the where clause.</param>
		/// <param name="orderBy">The order by clause.</param>
        /// <param name="start">The starting index for paging.</param>
        /// <param name="pageLength">The ending index for paging.</param>
        /// <param name="count">Out. total row count.</param>
        VList<Entity> Find(TransactionManager mgr, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count);

	}//end interface	

}
