/*
 * Shows the signed-in administrator's user name in the admin side panel; when no administrator is
 * signed in, the label keeps its markup text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public class WebMaster_left : System.Web.Pages.PageBase
{
    protected HtmlForm form1;
    protected Label lbUserName;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (this.IsAdminSignIn)
        {
            this.lbUserName.Text = this.LoginAdmin.UserName;
        }
    }
}
