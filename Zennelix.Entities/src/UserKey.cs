#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

using Zennelix.Entities;
#endregion

namespace Zennelix.Entities
{	
	/// <summary>
	///	User_EntityKey
	///</summary>
	/// <remarks>
	///</remarks>
	[Serializable, CLSCompliant(true)]
	public class UserKey : EntityKeyBase
	{	
		#region Variable Declarations
		/// <summary>
		/// The key may point back at its entity so that setting UserID also updates the row object.
		/// </summary>
		private UserBase _entity;
		private Int32 userID;
		#endregion
		#region Constructors
		///<summary>
		/// Constructs a new instance of the <see cref="UserKey"/> class.
		///</summary>
		public UserKey()
		{
		}
		
		/// <summary>
		///Initializes a new instance of the <see cref="UserKey"/> class.
		///</summary>
		///<param name="entity">An instance of the <see cref="UserBase"/> for a row in the 'User' table.</param>
		public UserKey(UserBase entity)
		{
			// Entity is set before the id is copied; with a null entity the key keeps userID at
			// zero.
			Entity = entity;
			if (entity != null)
			{
				userID = entity.UserID;
			}
		}
		
		///<summary>
		/// Constructs a new instance of the <see cref="UserKey"/> class.
		///</summary>
		///<param name="userID">UserID property for the 'User' table.</param>
		public UserKey(Int32 userID)
		{
			this.userID = userID;
		}
		#endregion
		#region Properties
		/// <summary>
		/// Gets or sets the user base entity.
		/// </summary>
		/// <value> The <see cref="UserBase"/> instance of the <see cref="User"/> </value>
		public UserBase Entity
		{
		    get { return _entity; }
		    set {           
		        _entity = value;
		    }
		}
		/// <summary>
		/// Gets or sets the UserID property of the <see cref="User"/>.
		/// </summary>
		public Int32 UserID
		{
		    get { return userID; }
		    set 
		    {
		        if (Entity != null)
		        {
					// Keeps the linked entity and the key in step; the entity is written first,
					// then the local copy.
					Entity.UserID = value;   
		         }
		           userID = value;
		    }
		} 
		#endregion
		#region Methods
		/// <summary>
		/// <see cref="Load"/>
		/// </summary>
		/// <param name="values"><see cref="IDictionary" /></param>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null "UserID" entry resets the key to zero rather than leaving the
				// old value, and goes through the setter so a linked entity is updated too.
				UserID = values["UserID"] != null ? (System.Int32) EntityUtil.ChangeType(values["UserID"], typeof(System.Int32)) : default(System.Int32);
			}
		}

		/// <summary>
		/// <see cref="ToDictionary"/>
		/// </summary>
		/// <returns><see cref="IDictionary" /></returns>
		public override IDictionary ToDictionary()
		{
			IDictionary results = new Hashtable();
			// Only the key column is written, under the same name Load reads back.
			results.Add("UserID", UserID);
			return results;
		}

		/// <summary>
		/// ToString
		/// </summary>
		/// <returns>string</returns>
		public override string ToString()
		{
			// The trailing newline lets several keys be joined one per line.
			return string.Format("UserID: {0}{1}", UserID, System.Environment.NewLine);
		}
		#endregion
	}
} // end namespace
