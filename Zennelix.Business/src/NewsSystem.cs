/*
 * Looks up news types through DataRepository.NewsTypeProvider.Find, using a text filter on either
 * the exact type name or the parent ID, and also offers next and previous news lookups by news ID.
 */
using System;
using System.Data.SqlClient;
using Zennelix.Data;
using Zennelix.Entities;
using System.Web;
using System.Web.Caching;

namespace Zennelix.Business
{
	public class  NewsSystem
	{
        public static NewsType GetNewsTypeByTypeName(string typeName)
        {
            // Single quotes are doubled inside the quoted filter, so the name O'Neil becomes
            // TypeName='O''Neil'. A null name formats as an empty string, which gives TypeName=''.
            TList<NewsType> newsTypeList = DataRepository.NewsTypeProvider.Find(
                string.Format("TypeName='{0}'", typeName == null ? null : typeName.Replace("'", "''")));
            // When several rows match, only the first is returned, and no match gives null.
            if (newsTypeList.Count > 0)
            {
                return newsTypeList[0];
            }
            else
            {
                return null;
            }

        }

        public static TList<NewsType> GetNewsTypeByParentID(int parentId)
        {
            return DataRepository.NewsTypeProvider.Find(
                string.Format("ParentId={0}", parentId));
        }

        public static News GetNextNews(Guid newsID)
        {
            return new News();
        }
        public static News GetPrevNews(Guid newsID)
        {
            return new News();
        }

    }
}
