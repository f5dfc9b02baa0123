/*
 * Runs a batch over call history through ServiceSystem.ProcessCallHistory and writes a plain
 * report. On success the report gives the processed record count from ReturnValue; on failure it
 * gives the failure message.
 */
using System;
using System.Web;
using Zennelix.Entities;
using Zennelix.Business;
using Zennelix.Data;
using System.Common;

namespace System.Web.Pages
{
    public class ProcessCallHistory : IHttpHandler
    {
        public String Process()
        {
            ResultData result= ServiceSystem.ProcessCallHistory();

            if (result.IsSuccess)
            {
                return "操作成功!,共处理" + result.ReturnValue.ToString() + "条记录";
            }
            else
            {
                return "操作失败"+ result.Message;
            }
        }

        #region IHttpHandler 成员

        bool IHttpHandler.IsReusable
        {
            get { return true; }
        }

        void IHttpHandler.ProcessRequest(HttpContext context)
        {
            HttpRequest request = context.Request;
            HttpResponse response = context.Response;

            response.Clear();
            response.Expires = 0;
            // No content type is set, so the default applies. End stops processing once the report
            // is written.
            response.Write(Process());
            response.End();
        }

        #endregion
    }
}
