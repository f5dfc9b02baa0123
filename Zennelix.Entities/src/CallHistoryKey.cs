using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;


using Zennelix;
using Zennelix.Entities;

namespace Zennelix.Entities
{
	///<summary>
	/// This class represents the Composite Primary Key(s) of <see cref="CallHistory"/> object. contains Property Name and Property Value pair(s) of primary key(s) of the entity object.
	///</summary>
	[Serializable()]
	[CLSCompliant (true)]
	public class CallHistoryKey : EntityKeyBase
	{
		#region Variable Declarations
		///<summary>
		/// Holds the reference of the EntityBase
		///</summary>
		private CallHistoryBase _entity;
		
		private System.Int32 pkid;
		#endregion Variable Declarations
		
		#region Constructors
		/// <summary>
		/// Creates a new instance of the <see cref="CallHistoryKey"/> class.
		/// </summary>
		public CallHistoryKey(){}
		
		/// <summary>
		/// Creates a new instance of the <see cref="CallHistoryKey"/> class.
		/// </summary>
		/// <param name="entity">A instance of <see cref="CallHistory"/>.</param>
		public CallHistoryKey(CallHistoryBase entity)
		{
			// Copies the PKID at construction. Setting PKID through this key also writes it to the
			// bound entity.
			this.Entity = entity;			
			if(entity != null)
			{
				pkid = entity.PKID;
			}
		}
		
		/// <summary>
		/// Creates a new instance of the <see cref="CallHistoryKey"/> class.
		/// </summary>
		/// <param name="pkid">A <see cref="System.Int32"/> instance.</param>
		public CallHistoryKey(System.Int32 pkid)
		{
			this.pkid = pkid;
		}
		#endregion Constructors
		
		#region Properties
		/// <summary>
		/// Gets or sets a <see cref="CallHistoryBase"/> instance specified in <see cref="CallHistoryKey"/> constructor.
		/// </summary>
		public CallHistoryBase Entity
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
		public System.Int32 PKID 			
		{
			get
			{ 					
				return pkid;
			}
			set
			{ 					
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
				// A missing or null entry resets the key to 0.
				this.PKID = values["PKID"] != null ? (System.Int32) EntityUtil.ChangeType(values["PKID"], typeof(System.Int32)) : 0;
			}				
		}

		/// <summary>
		/// Convert the current instance to <see cref="CallHistoryKey"/>.
		/// </summary>
        /// <returns><see cref="IDictionary"/> instance holding primary key(s).</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new System.Collections.Hashtable();
			values.Add("PKID", this.PKID);
			return values;
		}

		/// <summary>
		///  Returns the string represenation of <see cref="CallHistoryKey"/> instance.
		/// </summary>
		public override string ToString()
		{
			string strValue = @"PKID: {0}{1}";
			// Uses the current culture, unlike IUserKey.ToString.
			string str = string.Format(strValue, this.PKID, System.Environment.NewLine);
			return str;
		}
		
		#endregion Methods
	}	
}
