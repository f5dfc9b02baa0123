/*
 * Handles the payment gateway's return after a top-up. It checks the MD5 signature over the v_
 * fields, marks the matching ChargeHistory record succeeded or failed, and credits the user on
 * success. It then renders a page showing v_pstring that refreshes to the decrypted return URL
 * after two seconds.
 */
using System;
using System.Text;
using System.Web;
using System.Web.Security;
using Zennelix.Data;
using Zennelix.Business;
using Zennelix.Entities;

namespace System.Web.Pages
{
    public class ChargeResult : IHttpHandler
    {
        #region IHttpHandler 成员

        bool IHttpHandler.IsReusable
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
        

        void IHttpHandler.ProcessRequest(HttpContext context)
        {
            HttpRequest request = context.Request;

            // Setting ContentEncoding before any field is read makes the posted and query values
            // decode as gb2312.
            request.ContentEncoding = System.Text.Encoding.GetEncoding("gb2312");

            HttpResponse response = context.Response;

            response.Clear();
            response.Expires = 0;

            response.ContentType = @"text/html;charset=gb2312";

            string v_oid = request["v_oid"];
            string v_pstatus = request["v_pstatus"];
            string v_pstring = request["v_pstring"];
            string v_pmode = request["v_pmode"];
            string v_md5str = request["v_md5str"];
            string v_amount = request["v_amount"];
            string v_moneytype = request["v_moneytype"];
            string remark1 = request["remark1"];
            string remark2 = request["remark2"];

            string rowUrl = request.Url.ToString();
            // Takes everything after the last '?'. With no '?', LastIndexOf is -1 and the whole
            // URL is taken.
            string returnURL = rowUrl.Substring(rowUrl.LastIndexOf("?") + 1, rowUrl.Length - 1 - rowUrl.LastIndexOf("?"));
            returnURL = new System.Common.Security().DecryptQueryString(returnURL);

            string message = v_pstring;


            string htmlMessage = @"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">
<html xmlns=""http://www.w3.org/1999/xhtml"">
<head>
<meta http-equiv=""Content-Type"" content=""text/html; charset=gb2312"" />
<meta http-equiv=""refresh"" content=""2;url={returnUrl}"" />
<title>{message}</title>
</head>

<body>
{message}
</body>
</html>
";

        
            
            
            // The record key is the part of v_oid after its last '-'. It must parse as a Guid,
            // otherwise the request fails before anything is updated.
            ChargeHistory model = DataRepository.ChargeHistoryProvider.GetByPKID(new Guid(v_oid.Substring(v_oid.LastIndexOf("-") + 1, v_oid.Length - v_oid.LastIndexOf("-") - 1)));

            // The expected signature hashes v_oid, v_pstatus, v_amount and v_moneytype plus a
            // fixed key string. The hash comes back as uppercase hex, and Equals is
            // case-sensitive.
            String v_md5text = v_oid + v_pstatus + v_amount + v_moneytype + "YOUR_MD5_KEY";
            string v_md5strServer = FormsAuthentication.HashPasswordForStoringInConfigFile(v_md5text, "MD5");

            if (v_md5strServer.Equals(v_md5str))
            {
                // Only v_pstatus "20" gives State 1 and credits the record's Amount to the user.
                model.State = v_pstatus == "20" ? (byte)1 : (byte)2;
                model.Message = v_pstring;
                if (model.State == 1)
                {
                    User user = DataRepository.UserProvider.GetByUserID(model.UserID);

                    user.Balance += model.Amount;
                    DataRepository.UserProvider.Update(user);

                    CallSystem.Charge(model.UserID);
                }
            }
            else
            {
                model.State = 2;
                model.Message = "验证失败";
            }
           htmlMessage= htmlMessage.Replace("{returnUrl}", System.Common.UrlUtils.ConvertUrl (returnURL));
           htmlMessage = htmlMessage.Replace("{message}", message);


           // The record is saved whether the signature matched or not.
           DataRepository.ChargeHistoryProvider.Update(model);

           response.Write(htmlMessage);
            response.End();
        }

        #endregion
    }
}
