/*
 * Renders an img tag pointing at the CheckCode.ashx handler, and checks a typed code against the
 * session value "__CheckCode__" without regard to case.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace System.Controls
{
    /// <summary>
    /// 验证码图片, 图片由 ~/Pages/CheckCode.ashx 生成
    /// </summary>
    public class CheckCode : WebControl
    {
        public CheckCode()
            : base(HtmlTextWriterTag.Img)
        {
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            // ResolveClientUrl turns the ~ path into a URL relative to the current page, so the
            // image works from pages in any folder.
            writer.AddAttribute(HtmlTextWriterAttribute.Src, this.ResolveClientUrl("~/Pages/CheckCode.ashx"));
            base.AddAttributesToRender(writer);
        }

        /// <summary>
        /// 验证输入的验证码(不区分大小写)
        /// </summary>
        public bool IsValid(string code)
        {
            object checkCode = HttpContext.Current.Session["__CheckCode__"];
            // A session that holds no code always fails, whatever was typed.
            if (checkCode == null)
                return false;

            // With ignoreCase true, "aB3" matches a stored "AB3"; a null code never matches a
            // stored string.
            return String.Compare(checkCode.ToString(), code, true) == 0;
        }
    }
}
