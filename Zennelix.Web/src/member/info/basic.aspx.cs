/*
 * Lets a signed-in member view and edit their profile. On first load, BindPage copies LoginUser's
 * fields into the form. btnSave_Click copies the form back onto LoginUser and saves it through
 * UserProvider. On success it assigns the object back to LoginUser, then either alerts, or alerts
 * and redirects to ReturnUrl.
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

public partial class member_basic : System.Web.Pages.PageBase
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
        User u = this.LoginUser;
        this.lbUserName.Text = u.UserName;
        tbActualName.Text = u.ActualName;
        tbAccountBank.Text = u.AccountBank;
        tbAccountNumber.Text = u.AccountNumber;
        // A null Gender shows as "1"; btnSave_Click always stores true or false, so saving
        // replaces a null Gender with a value.
        rblGender.SelectedValue = u.Gender == null ? "1" : (u.Gender.Value ? "1" : "0");
        tbEmail.Text = u.Email;
        tbMobileNumber.Text = u.Mobile;
        tbPhone.Text = u.Phone;
        tbAddress.Text = u.Address;
        tbPostCode.Text = u.PostCode;
        tbHomePage.Text = u.HomePage;
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        User u = this.LoginUser;
        u.ActualName = tbActualName.Text;        
        u.AccountBank = tbAccountBank.Text;
        u.AccountNumber = tbAccountNumber.Text;
        u.Gender = this.rblGender.SelectedValue == "1";
        u.Email = tbEmail.Text;
        u.Mobile = tbMobileNumber.Text;
        u.Address = tbAddress.Text;
        u.PostCode = tbPostCode.Text;
        u.HomePage = tbHomePage.Text;
        u.Phone = tbPhone.Text;
        if (DataRepository.UserProvider.Update(u))
        {
            this.LoginUser = u;
            // An empty ReturnUrl keeps the member on this page after the alert; otherwise the
            // alert is followed by a redirect there.
            if (this.ReturnUrl == string.Empty)
                Alert("资料更新成功!");
            else
                AlertAndRedirect("资料更新成功!", this.ReturnUrl);
        }
        else
        {
            Alert("资料更新失败!");
        }
    }
}
