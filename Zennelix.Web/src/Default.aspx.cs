/*
 * Fills the home page on the first request with the six newest users, the four newest news items
 * and three services, and signs a visitor in from the page's login box. Each bind method fetches
 * its data once and binds it straight to its control. Postbacks skip the binding and rely on the
 * controls' view state to redraw the lists.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Zennelix;
using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Business;
using System.Web.Pages;

public partial class _Default : PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            BindUserList();
            BindNewsList();
            BindServiceList();
        }
    }

    private void BindUserList()
    {
        int count = 0;
        // Page index 0, page size 6 and the "CreateDatetime desc" sort give the six most recently
        // created users; the total row count written to count is not used.
        TList<User> users = DataRepository.UserProvider.GetPaged(string.Empty, "CreateDatetime desc", 0, 6, out count);

        userList.DataSource = users;
        userList.DataBind();
    }

    private void BindNewsList()
    {
        int count = 0;
        TList<News> news = DataRepository.NewsProvider.GetPaged(string.Empty, "CreateDateTime desc", 0, 4, out count);
        this.NewsList.DataSource = news;
        this.NewsList.DataBind();
    }

    private void BindServiceList()
    {
        DataTable services = ServiceSystem.GetServices(string.Empty, 3);
        ServiceList.DataSource = services.DefaultView;
        ServiceList.DataBind();
    }

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        // On success an alert is shown before moving into the member area; on failure the message
        // returned by SignIn is shown.
        System.Common.ResultData result = SignIn(tbUserName.Text, tbPassword.Text);
        if (result.IsSuccess)
        {
            this.AlertAndRedirect("登陆成功", "~/member/default.aspx");
        }
        else
        {
            this.Alert(result.Message);
        }
    }
}
