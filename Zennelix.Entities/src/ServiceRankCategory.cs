using System;
using System.Xml.Serialization;

namespace Zennelix.Entities
{
	/// <summary>
	///This class is the Entity class for the ServiceRankCategory entity.
	///</summary>
	[Serializable]
	[CLSCompliant(true)]	
	public class ServiceRankCategory : ServiceRankCategoryBase
	{
		/// <summary>
		/// Concrete entity type; its behaviour comes entirely from ServiceRankCategoryBase.
		/// </summary>
		public ServiceRankCategory() : base()
		{
		}
		
	} // End Class
} // End namespace
