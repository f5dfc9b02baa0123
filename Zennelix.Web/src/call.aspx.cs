/*
 * Lets a signed-in member call the service named by the ServiceID query value. Anonymous visitors
 * are sent to sign-in with a return URL back here. First load shows the service, the member's
 * balance and the whole minutes it buys. The charge button forwards to the top-up page, and the
 * call button passes member, service and phone number to ServiceSystem.Call and shows the outcome.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Zennelix.Business;
using Zennelix.Data;
using Zennelix.Entities;
using System.Common;

public class call : System.Web.Pages.PageBase
{
    protected Label lbActualName;
    protected Label lbServiceActualName;
    protected Label lbTitle;
    protected TextBox tbPhoneNumber;
    protected Button btnCall;
    protected Label lbPrice;
    protected Label lbBalance;
    protected Label lbMinute;
    protected Button btnCharge;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.User.Identity.IsAuthenticated)
        {
            // The return URL is path-encoded so its own ServiceID query survives inside the
            // sign-in page's ReturnUrl parameter.
            this.AlertAndRedirect("此操作需要先登陆，不是会员请先注册", string.Format("~/signin.aspx?ReturnUrl={0}", Server.UrlPathEncode(string.Format("~/call.aspx?ServiceID={0}", this.ServiceID))));
            return;
        }
        // Binding only on first load keeps a phone number the member edited across postbacks.
        if (!this.IsPostBack)
        {
            this.BindPage();
        }
    }

    private void BindPage()
    {
        Service service = DataRepository.ServiceProvider.GetByServiceID(this.ServiceID);
        User user = this.LoginUser;
        if(service == null)
        {
            Response.Write("非法访问");
            Response.End();
            return;
        }

        this.lbActualName.Text = user.UserName;
        this.lbServiceActualName.Text = service.Title;
        this.lbTitle.Text = service.Title;
        this.tbPhoneNumber.Text = user.Mobile;
        this.lbPrice.Text = service.Price.ToString("C");
        this.lbBalance.Text = user.Balance.ToString("C");
        // The cast truncates toward zero: a balance of 10.00 at 3.00 per minute gives 3.33, shown
        // as 3.
        this.lbMinute.Text = Convert.ToString((int)(user.Balance / service.Price));
    }

    /// <summary>
    /// Parsed again on every read; a missing or non-numeric value writes an error message and ends
    /// the response.
    /// </summary>
    private int ServiceID
    {
        get
        {
            try
            {
                return int.Parse(this.Request.QueryString["ServiceID"]);
            }
            catch
            {
                Response.Write("非法访问");
                Response.End();
            }
            return 0;
        }
    }
    protected void btnCharge_Click(object sender, EventArgs e)
    {
        // The format slots are out of order: {0} is the service ID, {1} the encrypted return URL
        // and {2} the payment type number.
        this.Response.Redirect(string.Format("~/member/info/charge.aspx?ServiceID={0}&chargetype={2}&returnUrl={1}", this.ServiceID.ToString(), new Security().EncryptQueryString(string.Format("~/call.aspx?ServiceID={0}", this.ServiceID.ToString())),((int)PaymentType.ServicePay).ToString()));
    }
    protected void btnCall_Click(object sender, EventArgs e)
    {
        ResultData result = ServiceSystem.Call(this.LoginUser.UserID, ServiceID, this.tbPhoneNumber.Text);
        if (!result.IsSuccess)
        {
            Service serv = DataRepository.ServiceProvider.GetByServiceID(ServiceID);
            serv.Hits++;
            DataRepository.ServiceProvider.Update(serv);
            this.Alert(result.Message);
        }
        else 
            this.Alert("正在连接,请稍候...");
    }
}
