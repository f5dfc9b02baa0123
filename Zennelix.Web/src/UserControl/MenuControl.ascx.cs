/*
 * Holds references to the member menu's hyperlinks, but sets nothing in code, so the links'
 * targets and text come entirely from the page markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class UserControl_MenuControl : System.Web.UI.UserControl
{
    protected HyperLink linkChangeData;
    protected HyperLink linkChangePass;
    protected HyperLink linkConsume;
    protected HyperLink HyperLink1;
    protected HyperLink linkRelease;
    protected HyperLink linkList;
    protected HyperLink linkRank;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
