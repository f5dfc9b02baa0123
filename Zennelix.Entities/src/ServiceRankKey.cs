using System;
using System.Collections;
using System.Xml.Serialization;
using System.Collections.Generic;
using Zennelix.Entities;

namespace Zennelix.Entities
{
	/// <summary>
	/// Represents the unique identifier for a specific ServiceRank object.
	/// </summary>
	[Serializable()]
	[CLSCompliant(true)]
	public class ServiceRankKey : EntityKeyBase
	{
		/// <summary>
		/// Set when the key is built from an entity or attached through EntityId. It is null for
		/// keys built from a bare ID.
		/// </summary>
		private ServiceRankBase _entity;
		
		#region Key Properties
		private System.Int32 serviceRankID;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceRankKey"></see> class.
		/// </summary>
		public ServiceRankKey() {}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceRankKey"></see> class.
		/// </summary>
		/// <param name="entity">The entity instance from which to create this key.</param>
		public ServiceRankKey( ServiceRankBase entity )
		{
			// A null entity leaves the ID at 0.
			this.Entity = entity;
			if (entity != null)
			{
				serviceRankID = entity.ServiceRankID;
			}
		}
		
		/// <summary>
		/// 	Initializes a new instance of the <see cref="ServiceRankKey" /> class.
		/// </summary>
		/// <param name="serviceRankID">The value for serviceRankID.</param>
		public ServiceRankKey(System.Int32 serviceRankID)
		{
			// No entity is linked here, so setting ServiceRankID later does not reach any entity.
			this.serviceRankID = serviceRankID;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets or sets the Entity object that this ServiceRankKey refers to.
		/// </summary>
		/// <value>The Entity object that this ServiceRankKey refers to.</value>
		public ServiceRankBase Entity
		{
			get
			{
				return _entity;
			}
			set
			{
				_entity = value;
			}
		}
		
		/// <summary>
		/// 	Gets or sets ServiceRankID for this key.
		/// </summary>
		/// <value>System.Int32</value>
		public System.Int32 ServiceRankID
		{
			get
			{
				return serviceRankID;
			}
			set
			{
				// The ID is pushed to the linked entity first. Its setter writes back here with
				// the same value, then the field is set again, so both sides end with the same ID.
				if (Entity != null)
				{
					Entity.ServiceRankID = value;
				}
				serviceRankID = value;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Loads the key from a dictionary.
		/// </summary>
		/// <param name="values">the dictionary to load the key values from. </param>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null "ServiceRankID" entry loads as 0. A null dictionary leaves the
				// key unchanged.
				this.ServiceRankID = (values["ServiceRankID"] != null) ? (System.Int32) EntityUtil.ChangeType(values["ServiceRankID"], typeof(System.Int32)) : (int) 0;
			}
		}
		
		/// <summary>
		/// Creates a <see cref="IDictionary"/> object from the <see cref="ServiceRankKey"/>.
		/// </summary>
		/// <returns></returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			// The dictionary holds the single key column under the same name that Load reads.
			values.Add("ServiceRankID", ServiceRankID);
			return values;
		}

		/// <summary>
		/// Provides a string representation of the current <see cref="ServiceRankKey"/>.
		/// </summary>
		/// <returns>The string representation of the current <see cref="ServiceRankKey"/>.</returns>
		public override string ToString()
		{
			// Output ends with a line break, matching the entity's ToString layout.
			return String.Format("ServiceRankID: {0}{1}", ServiceRankID, Environment.NewLine);
		}
		#endregion
	}
}
