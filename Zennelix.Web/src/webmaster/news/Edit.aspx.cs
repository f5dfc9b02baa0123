/*
 * Edits an existing news item identified by the NewsID query string. The first GET loads the item
 * into the title, editor, tag and CommendTimes fields. The save click loads the item again, copies
 * those fields back, stamps the update time and saves, then alerts and goes to list.aspx on
 * success.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Pages;
using Zennelix.Data;
using Zennelix.Entities;

public class WebMaster_news_Edit : PageBase
{
    protected HtmlTable TABLE4;
    protected Label Label1;
    protected TextBox tbTitle;
    protected TextBox tbTag;
    protected TextBox tbCommendTimes;
    protected System.Controls.FCKeditor.FCKeditor tbContents;
    protected Button Button3;
    protected Button Canel;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindPage();
        }
    }
    private void BindPage()
    {
        News news = DataRepository.NewsProvider.GetByNewsID(NewsID);
        tbTitle.Text = news.Title;
        tbContents.Text = news.Contents;
        tbTag.Text = news.Tags;
        tbCommendTimes.Text = news.CommendTimes.ToString();
    }
    private Guid NewsID
    {
        get
        {
            // A missing or empty NewsID throws, and a malformed one makes the Guid constructor
            // throw FormatException. Neither is caught here.
            if (string.IsNullOrEmpty(Request.QueryString["NewsID"]))
                throw new Exception("非法访问");
            else
                return new Guid(Request.QueryString["NewsID"]);
        }
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        News news = DataRepository.NewsProvider.GetByNewsID(NewsID);
        news.Title = tbTitle.Text;
        news.Contents = tbContents.Text;
        news.Tags = tbTag.Text;
        // int.Parse throws on blank or non-numeric text, so the save stops before Update.
        news.CommendTimes = int.Parse(tbCommendTimes.Text);
        // The stamp uses server local time, not UTC.
        news.LastUpdatedDateTime = DateTime.Now;
        if (DataRepository.NewsProvider.Update(news))
        {
            AlertAndRedirect("修改成功", "list.aspx");
        }
        else
        {
            Alert("修改失败");
        }
    }
    protected void Canel_Click(object sender, EventArgs e)
    {
        Response.Redirect("list.aspx");
    }
}
