/*
 * Acts as the member area's entry point: every request is redirected to the basic information
 * page, so this page renders nothing of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class member_default : System.Web.UI.Page 
{
    protected UserControl_MenuControl MenuControl1;

    protected void Page_Load(object sender, EventArgs e)
    {
        Response.Redirect("~/member/info/basic.aspx");
    }
}
