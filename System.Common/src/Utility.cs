using System;
using System.Web;

namespace System.Common
{
    /// <summary>
    /// Request helpers.
    /// </summary>
    public class Utility
    {
        /// <summary>
        /// Gets the IP address of the current request's client.
        /// </summary>
        /// <returns></returns>
        public static string GetCurrentIpAddress()
        {
            return HttpContext.Current.Request.UserHostAddress;
        }
    }
}
