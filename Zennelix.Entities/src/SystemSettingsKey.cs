#region Using Directives
using System;
using System.Collections;
#endregion

namespace Zennelix.Entities
{	
	/// <summary>
	///	SystemSettings_EntityKey
	///</summary>
	[Serializable, CLSCompliant(true)]
	public class SystemSettingsKey : EntityKeyBase
	{	
		#region Variable Declarations
		/// <summary>
		/// The key may point back at its entity so that setting PKID also updates the row object.
		/// </summary>
		private SystemSettingsBase _entity;
		private System.Guid pkid;
		#endregion
		#region Constructors
		///<summary>
		/// Constructs a new instance of the <see cref="SystemSettingsKey"/> class.
		///</summary>
		public SystemSettingsKey()
		{
		}
		
		/// <summary>
		///Initializes a new instance of the <see cref="SystemSettingsKey"/> class.
		///</summary>
		///<param name="entity">An instance of the <see cref="SystemSettingsBase"/> for a row in the 'SystemSettings' table.</param>
		public SystemSettingsKey(SystemSettingsBase entity)
		{
			Entity = entity;
			if (entity != null)
			{
				pkid = entity.PKID;
			}
		}
		#endregion
		#region Properties
		/// <summary>
		/// Gets or sets the SystemSettings base entity.
		/// </summary>
		public SystemSettingsBase Entity
		{
		    get { return _entity; }
		    set { _entity = value; }
		}
		/// <summary>
		/// Gets or sets the PKID property of the <see cref="SystemSettings"/>; the linked entity is updated too.
		/// </summary>
		public System.Guid PKID
		{
		    get { return pkid; }
		    set 
		    {
		        if (Entity != null)
		        {
					Entity.PKID = value;   
		        }
		        pkid = value;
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
				PKID = values["PKID"] != null ? (System.Guid) EntityUtil.ChangeType(values["PKID"], typeof(System.Guid)) : default(System.Guid);
			}
		}

		/// <summary>
		/// <see cref="ToDictionary"/>
		/// </summary>
		/// <returns><see cref="IDictionary" /></returns>
		public override IDictionary ToDictionary()
		{
			IDictionary results = new Hashtable();
			results.Add("PKID", PKID);
			return results;
		}
		#endregion
	}
} // end namespace
