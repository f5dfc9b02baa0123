/*
 * On every load, if the content page derives from PageBase and no administrator is signed in, the
 * browser is redirected to the webmaster sign-in page. Content pages of any other type are not
 * checked.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Zennelix.Entities;
using Zennelix.Data;

public partial class master_webmaster : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        System.Web.Pages.PageBase page = this.Page as System.Web.Pages.PageBase;
        if (page != null)
        {
            if (!page.IsAdminSignIn)
                this.Response.Redirect("~/webmaster/signin.aspx");
        }
    }
}
