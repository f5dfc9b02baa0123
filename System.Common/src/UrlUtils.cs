using System;
using System.Web;

namespace System.Common
{
    /// <summary>
    /// URL helpers.
    /// </summary>
    public class UrlUtils
    {
        /// <summary>
        /// Turns an application-relative URL (~/...) into an absolute URL on the current request's
        /// host and application; any other URL is returned unchanged.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <returns></returns>
        public static string ConvertUrl(string url)
        {
            if (!url.StartsWith("~/"))
            {
                return url;
            }
            HttpRequest request = HttpContext.Current.Request;
            return request.Url.GetLeftPart(UriPartial.Authority) + request.ApplicationPath.TrimEnd('/') + url.Substring(1);
        }
    }
}
