using System;
using System.Web;

namespace System.Web.Pages
{
    public class CallResult : IHttpHandler
    {
        #region IHttpHandler 成员

        bool IHttpHandler.IsReusable
        {
            get { return true; }
        }

        void IHttpHandler.ProcessRequest(HttpContext context)
        {
            HttpRequest request = context.Request;
            HttpResponse response = context.Response;

            string requestID = request["requestID"];
            string type = request["type"];
            string result = request["result"];

        




            response.Clear();
            response.Expires = 0;
            response.ContentType = "text/xml";
            response.Write(String.Format(@"<?xml version=""1.0"" encoding=""utf-8""?><message><requestID>{0}</requestID><result>{1}</result></message>", requestID, "SUCCEED"));
            response.End();
        }

        #endregion
    }
}
