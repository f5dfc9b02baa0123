/*
 * Records the outcome of a call attempt. The call record, found by characters 14–23 of requestID,
 * becomes Talking when result is SUCCEED and Failed otherwise. Errors are swallowed, and the reply
 * always echoes requestID with SUCCEED.
 */
using System;
using System.Web;
using System.Common;
using Zennelix.Entities;
using Zennelix.Data;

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

            try
            {
                CallHistory callHistory = DataRepository.CallHistoryProvider.GetByPKID(int.Parse(requestID.Substring(14, 10)));
                if (callHistory != null)
                {
                    // The comparison is exact and case-sensitive, so "succeed" counts as a failure
                    // and is stored in Cause.
                    callHistory.Status = (byte)(result == "SUCCEED" ? CallStatus.Talking : CallStatus.Failed);
                    if (result != "SUCCEED")
                    {
                        callHistory.Cause = result;
                    }
                    DataRepository.CallHistoryProvider.Update(callHistory);
                }
            }
            catch
            {

            }

            response.Clear();
            response.Expires = 0;
            response.ContentType = "text/xml";
            response.Write(String.Format(@"<?xml version=""1.0"" encoding=""utf-8""?><message><requestID>{0}</requestID><result>{1}</result></message>", requestID, "SUCCEED"));
            response.End();
        }

        #endregion
    }
}
