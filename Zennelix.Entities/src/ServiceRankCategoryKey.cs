#region Using Directives
using System;
using System.Collections;
#endregion

namespace Zennelix.Entities
{	
	/// <summary>
	///	ServiceRankCategory_EntityKey
	///</summary>
	[Serializable, CLSCompliant(true)]
	public class ServiceRankCategoryKey : EntityKeyBase
	{	
		#region Variable Declarations
		/// <summary>
		/// The key may point back at its entity so that setting ServiceRankCategoryID also updates the row object.
		/// </summary>
		private ServiceRankCategoryBase _entity;
		private System.Int32 serviceRankCategoryID;
		#endregion
		#region Constructors
		///<summary>
		/// Constructs a new instance of the <see cref="ServiceRankCategoryKey"/> class.
		///</summary>
		public ServiceRankCategoryKey()
		{
		}
		
		/// <summary>
		///Initializes a new instance of the <see cref="ServiceRankCategoryKey"/> class.
		///</summary>
		///<param name="entity">An instance of the <see cref="ServiceRankCategoryBase"/> for a row in the 'ServiceRankCategory' table.</param>
		public ServiceRankCategoryKey(ServiceRankCategoryBase entity)
		{
			Entity = entity;
			if (entity != null)
			{
				serviceRankCategoryID = entity.ServiceRankCategoryID;
			}
		}
		#endregion
		#region Properties
		/// <summary>
		/// Gets or sets the ServiceRankCategory base entity.
		/// </summary>
		public ServiceRankCategoryBase Entity
		{
		    get { return _entity; }
		    set { _entity = value; }
		}
		/// <summary>
		/// Gets or sets the ServiceRankCategoryID property of the <see cref="ServiceRankCategory"/>; the linked entity is updated too.
		/// </summary>
		public System.Int32 ServiceRankCategoryID
		{
		    get { return serviceRankCategoryID; }
		    set 
		    {
		        if (Entity != null)
		        {
					Entity.ServiceRankCategoryID = value;   
		        }
		        serviceRankCategoryID = value;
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
				ServiceRankCategoryID = values["ServiceRankCategoryID"] != null ? (System.Int32) EntityUtil.ChangeType(values["ServiceRankCategoryID"], typeof(System.Int32)) : default(System.Int32);
			}
		}

		/// <summary>
		/// <see cref="ToDictionary"/>
		/// </summary>
		/// <returns><see cref="IDictionary" /></returns>
		public override IDictionary ToDictionary()
		{
			IDictionary results = new Hashtable();
			results.Add("ServiceRankCategoryID", ServiceRankCategoryID);
			return results;
		}
		#endregion
	}
} // end namespace
