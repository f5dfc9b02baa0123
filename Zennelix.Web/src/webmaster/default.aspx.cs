/*
 * Admin home page; anyone for whom IsAdminSignIn is false is redirected to the webmaster sign-in
 * page.
 */
using System;
using System.Web;
using System.Web.Pages;
using System.Web.UI;
using System.Web.UI.HtmlControls;

public partial class WebMaster_Default : PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsAdminSignIn)
        {
            Response.Redirect("~/webmaster/signin.aspx");
        }
    }
}
