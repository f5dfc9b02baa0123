using System;
using Microsoft.Practices.EnterpriseLibrary.Caching;

namespace Zennelix.Entities
{
	/// <summary>
	/// Summary description for IEntityCacheItem.
	/// </summary>
	internal interface IEntityCacheItem
	{		
		/// <summary>
		/// Gets or Sets the Cache Expiration duration for an Entity
		/// </summary>
		TimeSpan EntityCacheDuration { get; set; }
		/// <summary>
		/// Gets or Sets the CacheItem Priority for an Entity
		/// </summary>
		CacheItemPriority EntityCacheItemPriority { get; set; }
		/// <summary>
		/// Gets or Sets the CacheItem Expiration for an Entity
		/// </summary>
		ICacheItemExpiration EntityCacheItemExpiration { get; set; }
		/// <summary>
		/// Gets or Sets the CacheItem RefreshAction for an Entity
		/// </summary>
		ICacheItemRefreshAction EntityCacheItemRefreshAction { get; set; }
	}	
}
