/*
 * Master page header. An authenticated user sees a welcome line and the LinkButton1 sign-out link;
 * anonymous visitors see HyperLink1 and HyperLink2 instead. BindPage runs only on the first load,
 * so on postbacks the visibility comes from view state.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class master_default : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindPage();
        }
    }

    private void BindPage()
    {
        if (HttpContext.Current.User.Identity.IsAuthenticated)
        {
            LinkButton1.Visible = true;
            HyperLink1.Visible = false;
            HyperLink2.Visible = false;
            lbWelcome.Text = "欢迎您," + HttpContext.Current.User.Identity.Name + "&nbsp;&nbsp;&nbsp;&nbsp;";
        }
        else
        {
            lbWelcome.Visible = false;
            LinkButton1.Visible = false;
            HyperLink1.Visible = true;
            HyperLink2.Visible = true;
        }
    }
    /// <summary>
    /// Clears the forms ticket and calls the content page's SignOut, so every content page must
    /// derive from PageBase. The redirect reloads the same URL so that BindPage runs again as a
    /// signed-out request.
    /// </summary>
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        System.Web.Security.FormsAuthentication.SignOut();
        ((System.Web.Pages.PageBase)this.Page).SignOut();
        this.Response.Redirect(this.Request.Url.ToString());
    }
}
