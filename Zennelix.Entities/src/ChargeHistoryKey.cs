#region Using directives

using System;
using System.Xml.Serialization;
using System.Collections;
using Zennelix.Entities;

#endregion

namespace Zennelix.Entities
{
	/// <summary>
	///	The Primary Key class for the ChargeHistory entity.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ChargeHistoryKey : EntityKeyBase
	{
		#region Variable Declarations
		/// <summary>
		/// Back reference to the owning entity; null for keys built from a bare Guid, in which case
		/// only the local value is kept.
		/// </summary>
		ChargeHistoryBase _entity;
				
		private System.Guid pkid;
		#endregion

		#region	Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ChargeHistoryKey"/> class.
		/// </summary>
		public ChargeHistoryKey()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ChargeHistoryKey"/> class.
		/// </summary>
		/// <param name="entity">Source Entity to build PK from</param>
		public ChargeHistoryKey(ChargeHistoryBase entity)
		{
			this.Entity = entity;
			if (entity != null)
			{
				// Copies the PKID once; later changes reach this key only through the entity's
				// PKID setter.
				this.pkid = entity.PKID;
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ChargeHistoryKey"/> class.
		/// </summary>
		/// <param name="pkid">pkid.</param>
		public ChargeHistoryKey(Guid pkid)
		{
			this.pkid = pkid;
		}

		#endregion Constructors
		
		#region Public Properties
		
		/// <summary>
		///		Gets or sets the row's Entity implementation.
		/// </summary>
		public ChargeHistoryBase Entity
		{
			set { _entity = value; }
			get { return _entity; }
		}
		
		
		public System.Guid PKID
		{
			get{ return this.pkid; }
			set
			{ 
				// keep the PK property on the entity synchronized with this object
				if (this.Entity != null)
				{
					// The entity setter runs first and itself writes back to its EntityId, which
					// may be this same key object.
					this.Entity.PKID = value;
				}
				this.pkid = value;			
			}
		}
		#endregion

		#region IDictionary Members
		/// <summary>
		/// Populates this key structure from the supplied Dictionary.
		/// </summary>
		/// <param name="values">Dictionary containing values.</param>
		public override void Load(IDictionary values)
		{      
			if (values != null)
			{
				// A missing or null "PKID" entry sets Guid.Empty; a null dictionary leaves the key
				// unchanged.
				this.PKID = values["PKID"] != null ? (System.Guid) EntityUtil.ChangeType(values["PKID"], typeof(System.Guid)) : Guid.Empty;
			}
		}

		/// <summary>
		/// Converts this key into a Dictionary.
		/// </summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("PKID", this.PKID);
			return values;      
		}
		#endregion
		
		#region ToString Method
		/// <summary>
		/// Creates and returns a string representation of the current entity.
		/// </summary>
		/// <returns>string</returns>
		public override string ToString()
		{
			return String.Format("PKID: {0}{1}", this.PKID, System.Environment.NewLine);
		}
		#endregion

	}
}
