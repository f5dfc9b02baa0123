/*
 * Shows one news item chosen by the PKID GUID in the query string and counts the view. BindPage
 * runs only on the first request: it fills the labels, adds one to Hits and writes the item back
 * through NewsProvider.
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

public partial class detail : System.Web.UI.Page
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
        News p = DataRepository.NewsProvider.GetByNewsID(this.NewsID);
        if (p ==null)
        {
            this.Response.Write("非法访问");
            this.Response.End();
        }
        this.Title = p.Title;
        this.lbTitle.Text = p.Title;
        this.lbCreateDateTime.Text = p.CreateDateTime.ToString();
        this.lbContents.Text = p.Contents;
        // Hits is nullable, and null counts as zero, so the first view stores 1.
        if (p.Hits == null)
            p.Hits = 0;
        p.Hits = p.Hits + 1;
        this.lbHots.Text = p.Hits.ToString();
        DataRepository.NewsProvider.Update(p);
    }


    private Guid NewsID
    {
        get
        {
            try
            {
                // A missing or malformed PKID makes the Guid constructor throw; the page then
                // writes the rejection text and ends the response.
                return new Guid(Request.QueryString["PKID"]);
            }
            catch
            {
                Response.Write("非法访问");
                Response.End();
            }
            return Guid.Empty;
        }
    }
}
