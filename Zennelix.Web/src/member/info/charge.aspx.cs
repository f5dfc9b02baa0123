/*
 * Starts a balance top-up for the signed-in member. On first load, the amount box can be prefilled
 * from the amount parameter. On submit, optional serviceid and chargetype values say what the
 * charge is for, and UserSystem.Charge receives them with the amount and a return URL.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Common;

using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Business;

public partial class member_info_charge : System.Web.Pages.PageBase
{    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (!string.IsNullOrEmpty(Request["amount"]))
            {
                this.tbAmount.Text = Request["amount"];
            } 
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        int serviceID = 0;
        ChargeType ct = ChargeType.Charge;
        string returnUrl = string.Empty;
        if (!string.IsNullOrEmpty(Request["serviceid"]))
        {
            serviceID = int.Parse(Request["serviceid"]);
        }

        if (!string.IsNullOrEmpty(Request["chargetype"]))
        {
            // chargetype is parsed as a byte and cast to ChargeType, so it must be 0–255; when it
            // is absent, ChargeType.Charge is used.
            ct = (ChargeType)byte .Parse(Request["chargetype"]);
        }
        // Request lookups ignore key case, so ReturnURL and ReturnUrl read the same value; when it
        // is absent, the consume page URL is encrypted with EncryptQueryString.
        if (!string.IsNullOrEmpty(Request["ReturnURL"]))
        {
            returnUrl = Request["ReturnUrl"];
        }
        else 
        {
            returnUrl = new System.Common.Security().EncryptQueryString(UrlUtils.ConvertUrl("~/member/info/consume.aspx"));
        }
        UserSystem.Charge(LoginUser.UserID, serviceID, ct, decimal.Parse(tbAmount.Text), returnUrl);
    }
}
