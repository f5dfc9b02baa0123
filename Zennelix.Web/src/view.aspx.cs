/*
 * Shows the details of one service chosen by the ServiceID query parameter. On each load it
 * fetches the service, its owner, its category and its evaluation counts, then fills the labels
 * and builds the call and evaluate links. Every read of ServiceID parses the query string again,
 * and a missing or invalid value ends the response.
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
using Zennelix.Business;
using System.Common;

public class view : System.Web.Pages.PageBase
{
    protected Label lbTitle;
    protected HyperLink linkCall2;
    protected Image Image1;
    protected Label lbUserName;
    protected Label lbRate1;
    protected Label lbRate2;
    protected Label lbRate3;
    protected HyperLink linkEvalute;
    protected Label lbCategoryName;
    protected Label Label1;
    protected Label lbPrice;
    protected HyperLink linkCall;
    protected Label lbHits;
    protected Label lbDescription;

    /// <summary>
    /// Binding runs on every request, postbacks included.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        this.BindPage();
    }

    private void BindPage()
    {
        Service service = DataRepository.ServiceProvider.GetByServiceID(this.ServiceID);
        // An unknown ID writes a rejection message and ends the response before any label is
        // filled.
        if (service == null)
        {
            Response.Write("非法访问");
            Response.End();
            return;
        }

        User user = DataRepository.UserProvider.GetByUserID(service.UserID);
        this.lbUserName.Text = user.UserName;
        // Label renders its Text as raw markup, so the title and description are encoded here.
        this.lbTitle.Text = HttpUtility.HtmlEncode(service.Title);
        ServiceCategory category = DataRepository.ServiceCategoryProvider.GetByCategoryID(service.CategoryID);
        if (category != null)
        {
            this.lbCategoryName.Text = category.CategoryName;
        }        
        this.lbDescription.Text = HttpUtility.HtmlEncode(service.Description);
        // N2 gives two decimals with group separators, for example 1234.5 becomes 1,234.50 before
        // the per-minute unit.
        this.lbPrice.Text = service.Price.ToString("N2") + "元/分钟";
        this.lbHits.Text = service.Hits.ToString()+"人";
        this.Image1.ImageUrl = service.ServiceImage;
        int goodCount, midCount, badCount;
        // The three counts come back through out parameters.
        ServiceSystem.GetServiceEvalutation(this.ServiceID, out goodCount, out midCount, out badCount);
        this.lbRate1.Text = string.Format("好评({0})", goodCount.ToString());
        this.lbRate2.Text = string.Format("中评({0})", midCount.ToString());
        this.lbRate3.Text = string.Format("差评({0})", badCount.ToString());
        // Both call links point to the same URL, and the ~ is resolved against the application
        // root.
        this.linkCall.NavigateUrl = string.Format("~/Call.aspx?ServiceID={0}", service.ServiceID.ToString());
        this.linkCall2.NavigateUrl = string.Format("~/Call.aspx?ServiceID={0}", service.ServiceID.ToString());
        this.linkEvalute.NavigateUrl = string.Format("~/Evaluate.aspx?ServiceID={0}", service.ServiceID.ToString());
        this.linkEvalute.Target = "_blank";
    }

    public int ServiceID
    {
        get
        {
            try
            {
                // Parsing fails both when the parameter is absent (null) and when it is
                // non-numeric or too large, such as abc.
                return int.Parse(this.Request.QueryString["ServiceID"]);
            }
            catch
            {
                Response.Write("非法访问");
                Response.End();
            }
            // This line is reached only if Response.End returns instead of aborting the request.
            return 0;
        }
    }

   
}
