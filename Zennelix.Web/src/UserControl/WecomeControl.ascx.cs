/*
 * Shows the signed-in user's name and balance, with the balance formatted as currency for the
 * current culture and read from the host page's LoginUser.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Pages;
using Zennelix.Entities;

public class UserControl_WecomeControl : System.Web.UI.UserControl
{
    protected Label lbUserName;
    protected Label lbBalance;

    protected void Page_Load(object sender, EventArgs e)
    {


        // The cast means this control only works on a page derived from PageBase.
        User user = ((PageBase)this.Page).LoginUser;

        lbUserName.Text = user.UserName;

        lbBalance.Text = user.Balance.ToString("C");

    }
}
