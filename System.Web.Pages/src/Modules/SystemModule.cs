/*
 * Guards the member area. After authorization runs on each request, an anonymous user whose
 * app-relative path starts with ~/member/ is redirected to the sign-in page. The requested path
 * goes along as ReturnUrl.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Security.Principal;
using Zennelix.Business;
using Zennelix.Entities;

namespace System.Web.Modules
{
    public class SystemModule : IHttpModule
    {
        #region IHttpModule 成员

        public void Dispose()
        {
        }

        public void Init(HttpApplication context)
        {
            context.PostAuthorizeRequest += new EventHandler(context_PostAuthorizeRequest);
        }

        private void context_PostAuthorizeRequest(object sender, EventArgs e)
        {
            HttpApplication applcation = (HttpApplication)sender;

            HttpContext context = applcation.Context;

            HttpRequest request = context.Request;

            HttpResponse response = context.Response;

            IPrincipal user = context.User;

            // Authenticated users pass through without any check.
            if (!user.Identity.IsAuthenticated)
            {
                // The path is lowered before the prefix test, so ~/Member/Info.aspx matches too,
                // while a path that only contains /member/ further in does not.
                if (request.AppRelativeCurrentExecutionFilePath.ToLower().IndexOf("~/member/") == 0)
                {


                    response.Redirect(String.Format("~/signin.aspx?ReturnUrl={0}", HttpUtility.UrlEncode(request.AppRelativeCurrentExecutionFilePath)));

                }
            }
        }

        #endregion
    }
}
