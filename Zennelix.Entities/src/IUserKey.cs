using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;


using Zennelix;
using Zennelix.Entities;

namespace Zennelix.Entities
{
	///<summary>
	/// This class represents the Composite Primary Key(s) of <see cref="IUser"/> object. contains Property Name and Property Value pair(s) of primary key(s) of the entity object.
	///</summary>
	[Serializable()]
	[CLSCompliant (true)]
	public class IUserKey : EntityKeyBase
	{
		#region Variable Declarations
		///<summary>
		/// Holds the reference of the EntityBase
		///</summary>
		private IUserBase _entity;
		
		private System.Guid pkid;
		#endregion Variable Declarations
		
		#region Constructors
		/// <summary>
		/// Creates a new instance of the <see cref="IUserKey"/> class.
		/// </summary>
		public IUserKey(){}
		
		/// <summary>
		/// Creates a new instance of the <see cref="IUserKey"/> class.
		/// </summary>
		/// <param name="entity">A instance of <see cref="IUser"/>.</param>
		public IUserKey(IUserBase entity)
		{
			// Takes a snapshot of the entity's PKID. Later changes to the entity do not update
			// this copy unless they come through the entity's PKID setter.
			this.Entity = entity;			
			if(entity != null)
			{
				pkid = entity.PKID;
			}
		}
		
		/// <summary>
		/// Creates a new instance of the <see cref="IUserKey"/> class.
		/// </summary>
		/// <param name="pkid">A <see cref="System.Guid"/> instance.</param>
		public IUserKey(System.Guid pkid)
		{
			this.pkid = pkid;
		}
		#endregion Constructors
		
		#region Properties
		/// <summary>
		/// Gets or sets a <see cref="IUserBase"/> instance specified in <see cref="IUserKey"/> constructor.
		/// </summary>
		public IUserBase Entity
		{
			get
			{ 
				return this._entity;
			}
			set
			{ 
				this._entity = value;
			}
		}

		/// <summary>
		/// Gets or sets the PKID property.
		/// </summary>
		public System.Guid PKID 			
		{
			get
			{ 					
				return pkid;
			}
			set
			{ 					
				// Writing through the key also changes the bound entity's PKID, which raises its
				// change events.
				if(this.Entity!=null)
					this.Entity.PKID = value; 					
				this.pkid = value;
			}
		}
		#endregion Properties	

		#region Methods

		/// <summary>
		/// Loads the specified dictionary.
		/// </summary>
		/// <param name="values">The values.</param>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null entry resets the key to Guid.Empty.
				this.PKID = values["PKID"] != null ? (System.Guid) EntityUtil.ChangeType(values["PKID"], typeof(System.Guid)) : System.Guid.Empty;
			}				
		}

		/// <summary>
		/// Convert the current instance to <see cref="IUserKey"/>.
		/// </summary>
        /// <returns><see cref="IDictionary"/> instance holding primary key(s).</returns>
		public override IDictionary ToDictionary()
		{
			// The dictionary is keyed by the property name "PKID".
			IDictionary values = new System.Collections.Hashtable();
			values.Add("PKID", this.PKID);
			return values;
		}

		/// <summary>
		///  Returns the string represenation of <see cref="IUserKey"/> instance.
		/// </summary>
		public override string ToString()
		{
			System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;
			string strValue = @"PKID: {0}{1}";
			string str = string.Format(culture, strValue, this.PKID, System.Environment.NewLine);
			return str;
		}
		
		#endregion Methods
	}	
}
