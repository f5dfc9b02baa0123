/*
 * Lists all news items, newest first, on the first request; the page size int.MaxValue fetches
 * every row in one call, and Pager1 then supplies what NewsList binds.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Pages;
using Zennelix.Entities;
using Zennelix.Data;

public partial class news : PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            BindNews();
        }
    }

    private void BindNews()
    {
        int count = 0;
        TList<News> news = DataRepository.NewsProvider.GetPaged(string.Empty, "CreateDateTime desc", 0, int.MaxValue, out count);

        this.Pager1.DataSource = news;
        NewsList.DataSource = Pager1.DataSource;
        NewsList.DataBind();
    }
}
