using System;
using System.Net;
using System.Text;

namespace System.Common
{
    /// <summary>
    /// HTTP helpers.
    /// </summary>
    public class HttpUtils
    {
        /// <summary>
        /// Requests the URL (GET) and returns the response body, or an empty string when the
        /// request fails.
        /// </summary>
        /// <param name="url">The URL, with its data in the query string.</param>
        /// <returns></returns>
        public static string SendData(string url)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    return client.DownloadString(url);
                }
            }
            catch (WebException)
            {
                return string.Empty;
            }
        }
    }
}
