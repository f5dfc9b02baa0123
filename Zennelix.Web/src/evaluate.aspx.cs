/*
 * Lets a signed-in user rate the service named by the ServiceID query value. Page_Load writes an
 * error text and ends the response when the id is missing, non-numeric, zero or matches no
 * service, and sends anonymous visitors to the login page. The button passes the chosen rating and
 * reason to ServiceSystem.Evaluate.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Pages;
using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Business;

public partial class evaluate : PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (ServiceID == 0)
        {
            Response.Write("非法访问");
            Response.End();
        }
        Service service = DataRepository.ServiceProvider.GetByServiceID(ServiceID);
        if (service == null)
        {
            Response.Write("非法访问");
            Response.End();
        }
        if (!Page.User.Identity.IsAuthenticated)
        {
            FormsAuthentication.RedirectToLoginPage();
            return;
        }
    }

    /// <summary>
    /// Parsed again on every access; a missing or non-numeric value makes int.Parse throw, and the
    /// catch then writes the error text and ends the response.
    /// </summary>
    private int ServiceID
    {
        get
        {
            try
            {
                return int.Parse(Request.QueryString["ServiceID"]);
            }
            catch
            {
                Response.Write("非法访问");
                Response.End();
            }
            return 0;
        }
    }

    protected void Button1_Click(object sender, System.EventArgs e)
    {
        // The rating is parsed as a byte from the radio list, so its item values must be between 0
        // and 255.
        System.Common.ResultData rd = ServiceSystem.Evaluate(ServiceID,LoginUser.UserID, byte.Parse(rblEvaluation.SelectedValue), tbReason.Text);
        if (rd.IsSuccess)
        {
            this.AlertAndRedirect("评价成功", "javascript:window.close()");
        }
        else
        {
            this.Alert(rd.Message);
        }
    }
}
