#region Using Directives
using System;
using System.Collections;
#endregion

namespace Zennelix.Entities
{	
	/// <summary>
	///	UserType_EntityKey
	///</summary>
	[Serializable, CLSCompliant(true)]
	public class UserTypeKey : EntityKeyBase
	{	
		#region Variable Declarations
		/// <summary>
		/// The key may point back at its entity so that setting UserTypeID also updates the row object.
		/// </summary>
		private UserTypeBase _entity;
		private System.Int32 userTypeID;
		#endregion
		#region Constructors
		///<summary>
		/// Constructs a new instance of the <see cref="UserTypeKey"/> class.
		///</summary>
		public UserTypeKey()
		{
		}
		
		/// <summary>
		///Initializes a new instance of the <see cref="UserTypeKey"/> class.
		///</summary>
		///<param name="entity">An instance of the <see cref="UserTypeBase"/> for a row in the 'UserType' table.</param>
		public UserTypeKey(UserTypeBase entity)
		{
			Entity = entity;
			if (entity != null)
			{
				userTypeID = entity.UserTypeID;
			}
		}
		#endregion
		#region Properties
		/// <summary>
		/// Gets or sets the UserType base entity.
		/// </summary>
		public UserTypeBase Entity
		{
		    get { return _entity; }
		    set { _entity = value; }
		}
		/// <summary>
		/// Gets or sets the UserTypeID property of the <see cref="UserType"/>; the linked entity is updated too.
		/// </summary>
		public System.Int32 UserTypeID
		{
		    get { return userTypeID; }
		    set 
		    {
		        if (Entity != null)
		        {
					Entity.UserTypeID = value;   
		        }
		        userTypeID = value;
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
				UserTypeID = values["UserTypeID"] != null ? (System.Int32) EntityUtil.ChangeType(values["UserTypeID"], typeof(System.Int32)) : default(System.Int32);
			}
		}

		/// <summary>
		/// <see cref="ToDictionary"/>
		/// </summary>
		/// <returns><see cref="IDictionary" /></returns>
		public override IDictionary ToDictionary()
		{
			IDictionary results = new Hashtable();
			results.Add("UserTypeID", UserTypeID);
			return results;
		}
		#endregion
	}
} // end namespace
