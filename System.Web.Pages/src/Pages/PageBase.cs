/*
 * Base page that gives pages the signed-in member and admin, sign-in and sign-out, alert helpers,
 * and automatic inclusion of the shared script and stylesheet. The member is tied to forms
 * authentication and cached in session under __LoginUser__. The admin lives only in session under
 * __LoginAdmin__, so the two sign-ins are independent. Alerts are registered as startup scripts
 * wrapped in System.Event.PageLoad callbacks.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using Zennelix.Entities;
using Zennelix.Business;
using System.Common;
using System.Web.UI.WebControls;

namespace System.Web.Pages
{
    public class PageBase : System.Web.UI.Page
    {
        /// <summary>
        /// 登录账户
        /// </summary>
        public User LoginUser
        {
            get
            {
                
                // Anonymous requests always get null, even if a session entry is left over.
                if (!this.User.Identity.IsAuthenticated)
                    return null;


                User entity = (User)this.Session["__LoginUser__"];
                if (entity != null)
                {
                    return entity;
                }
                
                // On a cache miss the user is loaded by the forms identity name and cached. A null
                // result is stored too, but it is looked up again on the next access.
                entity = UserSystem.GetUserByUserName(this.User.Identity.Name);
                this.Session["__LoginUser__"] = entity;
                
                return entity;


            }
            set
            {
                this.Session["__LoginUser__"] = value;
            }
        }
        /// <summary>
        /// 登录的系统管理员
        /// </summary>
        public SystemAdmin LoginAdmin
        {
            get
            {
                SystemAdmin entity = (SystemAdmin)this.Session["__LoginAdmin__"];
                return entity;
            }
            set
            {
                this.Session["__LoginAdmin__"] = value;
            }
        }

        /// <summary>
        /// Defaults to true. A page can set it false before PreRender to skip the shared script and
        /// style.
        /// </summary>
        private bool m_IsRequireFrameworkScript = true;

        /// <summary>
        /// 是否需要框架脚本
        /// </summary>
        public bool IsRequireFrameworkScript
        {
            get
            {
                return m_IsRequireFrameworkScript;
            }
            set
            {
                m_IsRequireFrameworkScript = value;
            }
        }
        /// <summary>
        /// 是否登录
        /// </summary>
        public bool IsAdminSignIn
        {
            get
            {
                return this.LoginAdmin != null;
            }
        }
        public string ReturnUrl
        {
            get
            {
                // Request[] searches the query string, form, cookies and server variables, but
                // only the query string value is decoded and returned.
                if (String.IsNullOrEmpty(Request["ReturnUrl"]))
                    return String.Empty;

                return Server.UrlDecode(Request.QueryString["ReturnUrl"]);
            }
        }
        /// <summary>
        /// 登录
        /// </summary>
        public ResultData SignIn(User user, bool isRedirect)
        {
            // The cookie is persistent, so the sign-in survives browser restarts. The user's login
            // count, IP and time are then saved.
            FormsAuthentication.SetAuthCookie(user.UserName, true);
            user.LoginTimes += 1;
            user.LastLoginIpAddress = Utility.GetCurrentIpAddress();
            user.LastLoginDateTime = DateTime.Now;
            Zennelix.Data.DataRepository.UserProvider.Update(user);
            
            // Caching the user here lets LoginUser return it on later calls without a lookup.
            LoginUser = user;
            
            

            // GetRedirectUrl returns the ReturnUrl from the query string or the configured default
            // page. The redirect happens only when isRedirect is true, and the result is always a
            // fresh ResultData.
            string returnUrl = FormsAuthentication.GetRedirectUrl(user.UserName, true);
            if (!String.IsNullOrEmpty(returnUrl))
            {
                if (isRedirect)
                {
                    Response.Redirect(returnUrl);
                }
            }
            return new ResultData();
        }
        /// <summary>
        /// 登录
        /// </summary>
        /// <returns>成功,失败与原因</returns>
        public ResultData SignIn(String userName, String password)
        {
            ResultData result = UserSystem.SignIn(userName, password);
            if (!result.IsSuccess)
                return result;
            // Password sign-ins never redirect, leaving navigation to the calling page.
            return SignIn((User)result.ReturnValue, false);

        }
        /// <summary>
        /// 登录
        /// </summary>
        public ResultData SignIn(String userName, String password, bool isAdmin)
        {
            if (!isAdmin)
                return SignIn(userName, password);

            // Admin sign-in sets no forms cookie. It only stores the admin in session and returns
            // the admin result unchanged.
            ResultData result = AdminSystem.SignIn(userName, password);
            if (!result.IsSuccess)
                return result;

            SystemAdmin admin = (SystemAdmin)result.ReturnValue;
            this.LoginAdmin = admin;

            return result;
        }
        /// <summary>
        /// 退出
        /// </summary>
        public void SignOut()
        {
            // Clears both the forms cookie and the cached user.
            FormsAuthentication.SignOut();
            LoginUser = null;
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="isAdmin">是否是管理退出</param>
        public void SignOut(bool isAdmin)
        {
            // Clears only the admin session entry; the member sign-in is untouched.
            LoginAdmin = null;
        }
        /// <summary>
        /// 弹出消息
        /// </summary>
        public void Alert(String message, String title)
        {

            // Because the key is fixed, only the first alert registered for this page type in a
            // request is emitted; later ones are ignored. Message and title are JavaScript-encoded
            // before insertion.
            this.ClientScript.RegisterStartupScript(
                this.GetType(),
                "__Alert__",

                "System.Event.PageLoad(function(){" +
                String.Format("alert('{0}','{1}');", HttpUtility.JavaScriptStringEncode(message), HttpUtility.JavaScriptStringEncode(title)) +
               "});",
                true);

        }
        /// <summary>
        /// 弹出消息
        /// </summary>
        public void Alert(String message)
        {
            this.Alert(message, "提示");

        }
        /// <summary>
        /// 弹出消息后跳转
        /// </summary>
        public void AlertAndRedirect(String message, String url)
        {
            this.AlertAndRedirect(message, "提示", url);
        }
        /// <summary>
        /// 弹出消息后跳转
        /// </summary>
        public void AlertAndRedirect(String message, String title, String url)
        {

            // The URL is resolved relative to this page before encoding. The same one-per-request
            // rule applies under the key __AlertAndRedirect__.
            this.ClientScript.RegisterStartupScript(
                this.GetType(),
                "__AlertAndRedirect__",

                 "System.Event.PageLoad(function(){"+
                "alertAndRedirect('" + HttpUtility.JavaScriptStringEncode(message) + "','" +
                HttpUtility.JavaScriptStringEncode(this.ResolveClientUrl(url))
                + "','" + HttpUtility.JavaScriptStringEncode(title) + "');" +
               "})", true);
        }
        /// <summary>
        /// 添加脚本文件连接
        /// </summary>
        /// <param name="src"></param>
        public void AddScript(String src)
        {
            Literal l = new Literal();
            l.Text = String.Format(@"<script type=""text/javascript"" src=""{0}""></script>", this.ResolveClientUrl(src));
            // Inserted at index 0, so scripts come before the rest of the head. A script added
            // later lands ahead of earlier ones, while styles are appended at the end.
            this.Header.Controls.AddAt(0, l);

        }
        /// <summary>
        /// 添加样式文件
        /// </summary>
        /// <param name="link"></param>
        public void AddStyle(String link)
        {
            Literal l = new Literal();
            l.Text = String.Format(@"<link href=""{0}"" rel=""stylesheet"" type=""text/css"" />", this.ResolveClientUrl(link));
            this.Header.Controls.Add(l);
        }
        protected override void OnPreRender(EventArgs e)
        {
            // Runs at PreRender, after the Load events, so a page can switch this off during Load.
            // Header needs a server-side head element.
            if (this.IsRequireFrameworkScript)
            {
                this.AddScript("~/script/System.js");
                this.AddStyle("~/JSWindow/style.css");
            }


            base.OnPreRender(e);
        }
    }
}
