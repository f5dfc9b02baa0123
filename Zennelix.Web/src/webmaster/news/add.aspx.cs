/*
 * Creates a news item from the form with a new GUID, TypeID 0 and both timestamps set to now, then
 * returns to list.aspx on success. Canel_Click goes back to the list without saving.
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

public partial class WebMaster_news_Add : System.Web.Pages.PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    protected void Button3_Click(object sender, EventArgs e)
    {
        News n = new News();
        n.NewsID = System.Guid.NewGuid();
        n.Contents = tbContents.Text;
        n.Tags = tbTag.Text;
        n.Title = tbTitle.Text;
        n.TypeID = 0;
        // int.Parse throws if the CommendTimes box is blank or not numeric.
        n.CommendTimes = int.Parse(tbCommendTimes.Text);
        n.CreateDateTime = System.DateTime.Now;
        n.LastUpdatedDateTime = System.DateTime.Now;

        if (DataRepository.NewsProvider.Insert(n))
        {
            AlertAndRedirect("添加成功", "list.aspx");
        }
        else
        {
            Alert("添加失败!");
        }
    }
    protected void Canel_Click(object sender, EventArgs e)
    {
        Response.Redirect("list.aspx");
    }
}
