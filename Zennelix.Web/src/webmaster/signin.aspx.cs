/*
 * Signs an administrator into the management area. The trimmed user name and the password as typed
 * go to the base page's SignIn, with true as its third argument. Success redirects to the
 * management home page, and failure shows the returned message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Common;
using Zennelix.Business;
using Zennelix.Entities;

public class webmaster_signin : System.Web.Pages.PageBase
{
    protected HtmlForm form1;
    protected TextBox tbUserName;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox tbPassword;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected Button Button1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Button1_Click(object sender, EventArgs e)
    {

        ResultData result = this.SignIn(this.tbUserName.Text.Trim(), this.tbPassword.Text, true);


        if (result.IsSuccess)
        {
            Response.Redirect("~/webmaster/default.aspx");
        }
        else
        {
            this.Alert(result.Message);
        }

    }
}
