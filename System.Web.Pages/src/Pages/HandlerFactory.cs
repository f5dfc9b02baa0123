/*
 * Turns a request URL into a handler. The part of the last path segment before its first dot is
 * looked up as a class in System.Web.Pages and created by reflection. For example,
 * /x/CallBills.ashx yields System.Web.Pages.CallBills.
 */
using System;
using System.Web;

namespace System.Web.Pages
{
    public class HandlerFactory : IHttpHandlerFactory
    {

        #region IHttpHandlerFactory 成员

        public IHttpHandler GetHandler(HttpContext context, string requestType, string url, string pathTranslated)
        {
            string fileName = url.Substring(url.LastIndexOf("/") + 1);

            string clientType = "System.Web.Pages." + fileName.Split('.')[0];
            
            object TypeObject = null;

            try
            {
                TypeObject = Activator.CreateInstance(Type.GetType(clientType));
            }
            catch
            {
                // An unknown name makes Type.GetType return null, and creation fails. Any creation
                // failure becomes this HttpException.
                throw new HttpException("URL解析失败");
            }
            
            return (IHttpHandler)TypeObject;



        }

        public void ReleaseHandler(IHttpHandler handler)
        {
        }

        #endregion
    }
}
