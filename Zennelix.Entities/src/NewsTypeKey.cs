#region Using Directives

using System;
using System.Collections;
using System.Xml.Serialization;

#endregion

namespace Zennelix.Entities
{	
	#region NewsTypeKey Class
	/// <summary>
	///		Wraps the unique identifier values for the 
	///		<see cref="NewsType"/> object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class NewsTypeKey : EntityKeyBase
	{
		#region Private Variables
        /// <summary>
        /// When set, a change to TypeId on this key is also written through to the entity.
        /// </summary>
        private NewsTypeBase _entity;
		private int typeId;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="NewsTypeKey"/> class.
		/// </summary>
		public NewsTypeKey()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NewsTypeKey"/> class.
		/// </summary>
		/// <param name="entity">An instance of NewsTypeBase.</param>
		public NewsTypeKey(NewsTypeBase entity)
		{
			// Linking comes before the id is read. With a null entity, typeId stays 0.
			this.Entity = entity;

			if ( entity != null )
			{
			this.typeId = entity.TypeId;
			}
		}

		/// <summary>
		///  Initializes a new instance of the <see cref="NewsTypeKey"/> class.
		/// </summary>
		/// <remarks>
		///  Use this constructor when loading data-bound objects to 
		///  ensure underlying data fields are set appropriately, without
		///  raising events.
		/// </remarks>
		public NewsTypeKey(int typeId)
		{
			// No entity is linked, so setting TypeId later changes only the key.
			this.typeId = typeId;
		}
		#endregion
		
		#region Public Properties

		/// <summary>
		/// Gets or sets the Entity. 
		/// </summary>
		/// <value>An <see cref="NewsTypeBase"/> instance.</value>
		public NewsTypeBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
	
		/// <summary>
		/// Gets or sets the TypeId property    
		/// </summary>
		public int TypeId
		{
			get{ return this.typeId; }
			
			set 
			{
				if(this.Entity != null)
				{
					// Writes through to the linked entity before the key's own copy is updated.
					Entity.TypeId = value;
				}
				
				this.typeId = value; 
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
				// A missing or null "TypeId" loads as 0. Other values are converted with
				// EntityUtil.ChangeType and pass through the setter, so a linked entity changes as
				// well.
				this.TypeId = values["TypeId"] == null ? (int)0 : (int)EntityUtil.ChangeType(values["TypeId"], typeof(int));
			}
		}
		
		/// <summary>
		/// Converts the current instance's property values to a dictionary
		/// </summary>
		/// <returns></returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			
			// Uses the same "TypeId" name that Load reads, so this output round-trips through
			// Load.
			values.Add("TypeId", this.TypeId);
			
			return values;
		}
		#endregion
		
		#region ToString Method

		/// <summary>
		/// Returns a String that represents the current object.
		/// </summary>
		public override string ToString()
		{
			return string.Format("TypeId: {0}{1}",
				this.TypeId, 
				Environment.NewLine
				);
		}
		
		#endregion
	}
	#endregion
}
