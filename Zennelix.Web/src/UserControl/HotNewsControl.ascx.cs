/*
 * Shows the eight most-read news items in a repeater, ordered by hit count and then by newest
 * creation time, and rebinds on every load, postbacks included.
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

public class UserControl_HotNewsControl : System.Web.UI.UserControl
{
    protected Image imageHotNews;
    protected Repeater NewList;

    protected void Page_Load(object sender, EventArgs e)
    {
        this.BindNewsList();
    }

    private void BindNewsList()
    {
        int count;
        // An empty filter lets every row qualify, and page index 0 with size 8 takes the first
        // eight rows; the total returned in count is not used.
        TList<News> list = DataRepository.NewsProvider.GetPaged(string.Empty, "Hits desc,CreateDateTime desc", 0, 8, out count);

        this.NewList.DataSource = list;
        this.NewList.DataBind();
    }
}
