#region Using directives

using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections;


#endregion

namespace Zennelix.Entities
{
	#region PaymentHistoryKey

	/// <summary>
	/// Wrapper class for Primary Key
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class PaymentHistoryKey : EntityKeyBase
	{
		#region Declarations

		//Declare Entity object		
		private PaymentHistoryBase _entity = null;
	
		private Guid paymentID;
	
		#endregion
		
		// constructors
		#region Constructors for PaymentHistoryKey

		/// <summary>
		/// Default Constructor
		/// </summary>
		public PaymentHistoryKey() 
		{
		}
		
    	/// <summary>
    	/// Constructor for Primary Key
    	/// </summary>			
		public PaymentHistoryKey(PaymentHistoryBase entity) 
		{				
			// The entity is kept even when null; with no entity the key's ID stays Guid.Empty
			// until it is set.
			Entity = entity;			
			#region Init Properties
			
			if(entity != null)
			{
				paymentID = entity.PaymentID;
			}				
			#endregion		
		}

		/// <summary>
		/// Constructor for PaymentHistoryKey
		/// </summary>			
		public PaymentHistoryKey(Guid paymentID)
		{
			#region Init Properties
			
			this.paymentID = paymentID;
			#endregion			
		}

		#endregion Constructors
		// default properties
		#region Properties for PaymentHistoryKey

		/// <summary>
		/// Associated Entity
		/// </summary>
		public PaymentHistoryBase Entity
		{
			get { return this._entity; }
			set { this._entity = value; }
		}
		
		/// <summary>
		/// Declares PaymentID for type Guid
		/// </summary>
		public Guid PaymentID
		{
			get { return this.paymentID;}
			set 
			{
				// When a key is bound to an entity, the new ID is written to the entity first, so
				// the key and its entity never disagree after a set.
				if(Entity != null)
					Entity.PaymentID = value;
					
				this.paymentID = value;
			}
		}
		#endregion

		#region Methods for PaymentHistoryKey

		/// <summary>
		/// Loads properties from an IDictionary
		/// </summary>
		/// <param name="values">Generic Dictionary</param>
		public override void Load(IDictionary values)
		{	
			// A null dictionary is ignored and leaves the current ID untouched.
			if(values != null)
			{
				// A missing or null "PaymentID" entry resets the ID to Guid.Empty rather than
				// keeping the old value, and going through the property pushes it to any bound
				// entity.
				this.PaymentID	=	(values["PaymentID"] != null) ? (System.Guid) EntityUtil.ChangeType(values["PaymentID"], typeof(System.Guid)) : Guid.Empty;
			}
		}

		/// <summary>
		/// Converts the Primary Key to an IDictionary AttributeCollection
		/// </summary>		
		/// <returns></returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();

			// The key name must match the one Load reads, so a dictionary from here loads back
			// into an equal key.
			values.Add("PaymentID", this.PaymentID);
			return values;
		}

		/// <summary>
		/// Method to show KeyValues for ListControls
		/// </summary>
		public override string ToString()
		{
			// A newline is appended, so callers that join several keys get one key per line.
			return string.Format(
				@"PaymentID: {0}", PaymentID) + System.Environment.NewLine;
		}

		#endregion	Methods
	}
	#endregion Primary Key	
}
