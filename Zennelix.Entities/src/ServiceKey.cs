using System;
using System.Collections;
using System.Data.SqlClient;
using System.Xml.Serialization;

namespace Zennelix.Entities
{
	/// <summary>
	/// Represents the primary key and entity key of the <see cref="Service"/> type.
	/// The <see cref="EntityKeyBase"/> class enables strongly-typed lookup and manipulation of entity data,
	/// similar to how the EntityId&lt;Type&gt; class functions under normal circumstances.
	/// The most common usage of an entity key is when using a compound key EntityLocator to find an entity record
	/// joined to a linked entity.
	/// </summary>
	[Serializable()]
	[CLSCompliant(true)]
	public class ServiceKey : EntityKeyBase
	{	    
	    #region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceKey"/> class.
		/// </summary>
		public ServiceKey()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceKey"/> class.
		/// </summary>
		/// <param name="entity">The <see cref="Service"/> entity object.</param>	
		public ServiceKey(ServiceBase entity)
		{
			// The entity is stored even when null; the ID is copied only when an entity is given.
			this.Entity = entity;
			if(entity != null)
			{
				this.serviceID = entity.ServiceID;
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceKey"/> class.
		/// </summary>
		/// <param name="serviceID">The ServiceID value.</param>
		public ServiceKey(int serviceID)
		{
			this.serviceID = serviceID;
		}
		#endregion
			
		
		#region Properties
		private ServiceBase _entity;
		/// <summary>
		/// Gets or Sets the Entity <see cref="Service"/> Entity object.
		/// </summary>
		public ServiceBase Entity
		{
			get{return _entity;}
			set{_entity = value;}
		}

		// member variable for property ServiceID
		private int serviceID;
		///<summary>
		/// Gets or sets the ServiceID property. This class is the entity Key for the Service classes.
		///</summary>
		public int ServiceID
		{
			get{return serviceID;}
			set
			{
				// With an entity attached, setting the key also updates that entity's ServiceID.
				if(this.Entity != null)
				{
					this.Entity.ServiceID = value;
				}
				serviceID = value;
			}
		}
		#endregion
		
		#region Methods

		/// <summary>
		/// Fills the values of this <see cref="ServiceKey"/> instance from a <see cref="IDictionary"/> instance.
		/// </summary>
		public override void Load(IDictionary values)
		{
			if(values != null)
			{
				// A missing or null entry loads 0; other values are converted, so a string such as
				// "12" becomes 12.
				ServiceID = values["ServiceID"] != null ? (int)EntityUtil.ChangeType(values["ServiceID"], typeof(int)) : (int)0;
				
			}
		}
		
		/// <summary>
		/// Converts a <see cref="ServiceKey"/> instance into a <see cref="IDictionary"/> instance.
		/// </summary>
		/// <returns></returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("ServiceID", this.ServiceID);
			return values;
		}
		
		/// <summary>
		/// returns a string representation of this <see cref="ServiceKey"/> instance.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return string.Format("ServiceID: {0}{1}", this.ServiceID, System.Environment.NewLine);
		}
		#endregion	
	}
}
