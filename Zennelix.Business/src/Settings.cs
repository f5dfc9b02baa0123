/*
 * Keeps the default SystemSettings row in the ASP.NET application cache under the key
 * "DefaultSettings" and loads it from the repository when the cache has no entry. Both the getter
 * and the setter need HttpContext.Current to be set.
 */
using System;
using System.Data.SqlClient;
using Zennelix.Data;
using Zennelix.Entities;
using System.Web;
using System.Web.Caching;
namespace Zennelix.Business
{	
	public class  Settings
	{
		public static SystemSettings Default
		{
		    get 
		    {
		        if ( HttpContext.Current.Cache["DefaultSettings"] != null )
            {
                return HttpContext.Current.Cache["DefaultSettings"] as SystemSettings;
            } 
            else
            {
                int totalCount = 0;

                // The query asks for page 0 with a page size of 1, filtered on IsDefault=1, so at
                // most one row comes back.
                TList<SystemSettings> rs = DataRepository.SystemSettingsProvider.GetPaged("IsDefault=1", String.Empty, 0, 1, out totalCount);

                if (rs.Count == 1)
                {
                    // The entry has no absolute or sliding expiration, so later reads skip the
                    // database until it is replaced or evicted. When no default row exists,
                    // nothing is cached and every read queries again.
                    HttpContext.Current.Cache.Add("DefaultSettings", rs[0], null, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
                    return rs[0];
                }
                else
                    return null;
            }
	    }

		set
		{   
            if ( HttpContext.Current.Cache["DefaultSettings"] != null )
            {
                HttpContext.Current.Cache["DefaultSettings"] = value;
            }
            else
            {
                // When no entry exists, a null value is not cached, so the next read reloads from
                // the repository.
                if (value != null)
                {
                    HttpContext.Current.Cache.Add("DefaultSettings", value, null, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
                }
		    }
		}
	}

	}
}
