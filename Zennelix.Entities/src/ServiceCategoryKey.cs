#region Using Directives

using System;
using System.Collections;
using System.Xml.Serialization;

#endregion

namespace Zennelix.Entities
{	
	#region ServiceCategoryKey Class
	/// <summary>
	///		Wraps the unique identifier values for the 
	///		<see cref="ServiceCategory"/> object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ServiceCategoryKey : EntityKeyBase
	{
		#region Private Variables
        /// <summary>
        /// When set, a change to CategoryID on this key is also written through to the entity.
        /// </summary>
        private ServiceCategoryBase _entity;
		private int categoryID;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceCategoryKey"/> class.
		/// </summary>
		public ServiceCategoryKey()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceCategoryKey"/> class.
		/// </summary>
		/// <param name="entity">An instance of ServiceCategoryBase.</param>
		public ServiceCategoryKey(ServiceCategoryBase entity)
		{
			// Linking comes before the id is read. With a null entity, categoryID stays 0.
			this.Entity = entity;

			if ( entity != null )
			{
			this.categoryID = entity.CategoryID;
			}
		}

		/// <summary>
		///  Initializes a new instance of the <see cref="ServiceCategoryKey"/> class.
		/// </summary>
		/// <remarks>
		///  Use this constructor when loading data-bound objects to 
		///  ensure underlying data fields are set appropriately, without
		///  raising events.
		/// </remarks>
		public ServiceCategoryKey(int categoryID)
		{
			// No entity is linked, so setting CategoryID later changes only the key.
			this.categoryID = categoryID;
		}
		#endregion
		
		#region Public Properties

		/// <summary>
		/// Gets or sets the Entity. 
		/// </summary>
		/// <value>An <see cref="ServiceCategoryBase"/> instance.</value>
		public ServiceCategoryBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
	
		/// <summary>
		/// Gets or sets the CategoryID property    
		/// </summary>
		public int CategoryID
		{
			get{ return this.categoryID; }
			
			set 
			{
				// Writes through to the entity, whose setter in turn updates its own EntityId.
				if(this.Entity != null)
				{
					Entity.CategoryID = value;
				}
				
				this.categoryID = value; 
			}
		}
		#endregion

		#region public methods

		/// <summary>
		/// Loads the data from the dictionary to the current entity instance
		/// </summary>
		/// <param name="values">The values.</param>
		public override void Load(IDictionary values)
		{
			if(values != null)
			{
				// A missing or null "CategoryID" loads as 0. The value goes through the setter, so
				// a linked entity changes as well.
				this.CategoryID = values["CategoryID"] == null ? (int)0 : (int)EntityUtil.ChangeType(values["CategoryID"], typeof(int));
			}
		}
		
		/// <summary>
		/// Converts the current instance's property values to a dictionary
		/// </summary>
		/// <returns></returns>
		public override IDictionary ToDictionary()
		{
			// Uses the same "CategoryID" name that Load reads, so this dictionary can be passed
			// back to Load.
			IDictionary values = new Hashtable();
			
			values.Add("CategoryID", this.CategoryID);
			
			return values;
		}
		#endregion
		
		#region ToString Method

		/// <summary>
		/// Returns a String that represents the current object.
		/// </summary>
		public override string ToString()
		{
			return string.Format("CategoryID: {0}{1}",
				this.CategoryID, 
				Environment.NewLine
				);
		}
		
		#endregion
	}
	#endregion
}
