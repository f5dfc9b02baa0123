/*
 * Lets a member bid for a ranking slot in the category named by the CategoryID query value, using
 * one of the member's own services and a price. BindService fills the service list. BindPage then
 * validates the category, shows its rank, starting price, bid count and highest bid, restores
 * ServiceID and amount from the query string, and shows the balance. btnCharge goes to the charge
 * page with an encrypted return URL back here, and btnSure submits the bid.
 */
using System;
using System.Web;
using System.Web.Pages;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Entities=Zennelix.Entities;
using Data=Zennelix.Data;
using Common=System.Common;
using Business=Zennelix.Business;

public partial class member_service_wyjj : PageBase
{
    /// <summary>
    /// Filled as an out value by the category lookup in BindPage; it keeps its zero value on
    /// postbacks, because BindPage runs only on the first load.
    /// </summary>
    public decimal maxPrice = decimal.Zero;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // BindService must come first so the dropdown has items when BindPage preselects the
            // ServiceID.
            BindService();
            BindPage();
        }
    }

    /// <summary>
    /// A missing or non-numeric CategoryID gives 0, which BindPage treats as an invalid request.
    /// </summary>
    private int ServiceRankCategoryID
    {
        get
        {
            if (!string.IsNullOrEmpty(Request.QueryString["CategoryID"]))
            {
                try
                {
                    return int.Parse(Request.QueryString["CategoryID"]);
                }
                catch { }
            }
            return 0;
        }
    }

    private void BindPage()
    {
        if (ServiceRankCategoryID == 0)
        {
            Response.Write("非法访问");
            // Response.End ends the response here, so nothing after it on the page runs.
            Response.End();
            return;
        }

        int count = 0;  // 计算竞价人数
        Entities.ServiceRankCategory categoryinfo = Business.ServiceSystem.GetServiceRanCategoryByCategoryID(ServiceRankCategoryID, out maxPrice,out count);
        if (categoryinfo == null)
        {
            Response.Write("非法访问");
            Response.End();
            return;
        }

        // Example: category A, rank 3, price 50 gives "A / 第3位 / 起拍价" followed by 50 in the
        // current culture's currency format and " / ".
        lbRankCategory.Text = categoryinfo.CategoryName + " / 第" + categoryinfo.Rank.ToString() + "位 / 起拍价" + categoryinfo.Price.ToString("C")
            + " / ";
        if (count == 0)
        {
            lbRankCategory.Text += "暂无人竞价";
        }
        else
        {
            lbRankCategory.Text += string.Format("已有{0}人竞价，最高出价{1}", count.ToString(), maxPrice.ToString("C"));
        }

        // A ServiceID that is not in the list, or an amount that is not a decimal, throws; the
        // empty catch then skips the remaining restore steps without notice.
        try
        {
            if (!string.IsNullOrEmpty(Request.QueryString["ServiceID"]))
            {
                dplService.SelectedValue = Request.QueryString["ServiceID"];
            }
            if (!string.IsNullOrEmpty(Request.QueryString["amount"]))
            {
                tbPrice.Text = decimal.Parse(Request.QueryString["amount"]).ToString();
            }
        }
        catch { }
        lbBalance.Text = this.LoginUser.Balance.ToString("C");
        
    }

    private void BindService()
    {
        Entities.TList<Entities.Service> serviceList = Business.ServiceSystem.GetServices(this.LoginUser.UserID);
        dplService.DataSource = serviceList;
        dplService.DataTextField = "Title";
        dplService.DataValueField = "ServiceID";
        dplService.DataBind();
    }
    protected void btnCharge_Click(object sender, EventArgs e)
    {

        // The return URL carries the current service, the category and the amount from the
        // original query string, and it is encrypted with EncryptQueryString. The charge amount
        // itself is the price currently typed in tbPrice.
        Response.Redirect(string.Format("~/member/info/charge.aspx?ServiceID={0}&chargetype=2&returnUrl={1}&amount={2}", dplService.SelectedValue, new Common.Security().EncryptQueryString(string.Format("~/member/service/wyjj.aspx?ServiceID={0}&CategoryID={1}&amount={2}", dplService.SelectedValue, ServiceRankCategoryID.ToString(), Request.QueryString["amount"])), tbPrice.Text));

    }
    protected void btnSure_Click(object sender, EventArgs e)
    {       
        // A non-numeric price or service value throws in the parse. Otherwise ResultData decides
        // between the review notice with redirect and showing its Message.
        Common.ResultData result = Business.ServiceSystem.AddServiceRank(int.Parse(dplService.SelectedValue), this.ServiceRankCategoryID, decimal.Parse(tbPrice.Text), this.LoginUser.UserID);
        if (result.IsSuccess)
        {
            AlertAndRedirect("您的请求已经提交!等待管理员审核", "ranklist.aspx");
        }
        else
        {
            Alert(result.Message);
        }

    }
}
