/*
 * Signs the current user out as soon as the page loads, then shows a notice and redirects to
 * signin.aspx.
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

public partial class webmaster_signout : System.Web.Pages.PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.SignOut(true);
        this.AlertAndRedirect("注销成功", "signin.aspx");
    }
}
