/*
 * Lets an administrator view and change a member's profile, keyed by the UserID query string. On
 * the first GET it fills the user-type drop-down and then copies the stored fields into the form.
 * On save it reloads the member, copies the form back and updates the record, alerting and
 * returning to list.aspx on success. UserID parses the id on each access, and a bad id redirects
 * to list.aspx.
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

public class webmaster_members_edit : PageBase
{
    protected HtmlTable TABLE4;
    protected Label Label1;
    protected Label lbAccountName;
    protected DropDownList dplUserType;
    protected TextBox tbNickName;
    protected TextBox tbActualName;
    protected TextBox tbAccountBank;
    protected TextBox tbAccountNumber;
    protected RadioButtonList rblGender;
    protected TextBox tbQuestion;
    protected TextBox tbAnswer;
    protected TextBox tbEmail;
    protected TextBox tbMobile;
    protected TextBox tbPhone;
    protected TextBox tbAddress;
    protected TextBox tbPostCode;
    protected TextBox tbHomePage;
    protected TextBox tbBalance;
    protected TextBox tbProportion;
    protected Button Button3;
    protected Button Canel;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Types must be bound before BindPage, because selecting the member's type needs the
            // list items to exist.
            BindUserType();
            BindPage();
        }
    }
    private void BindUserType()
    {
        Zennelix.Entities.TList<Zennelix.Entities.UserType> utlist = DataRepository.UserTypeProvider.GetAll();
        this.dplUserType.DataSource = utlist;
        dplUserType.DataTextField = "TypeName";
        dplUserType.DataValueField = "UserTypeId";
        dplUserType.DataBind();
    }
    private void BindPage()
    {
        User user = DataRepository.UserProvider.GetByUserID(UserID);
        lbAccountName.Text = user.UserName;
        tbActualName.Text = user.ActualName;
        tbAccountBank.Text = user.AccountBank;
        tbAccountNumber.Text = user.AccountNumber;
        // A missing gender shows as "1", the same choice that the save maps to true.
        rblGender.SelectedValue = user.Gender.HasValue ? (user.Gender.Value ? "1" : "0") : "1";
        tbPostCode.Text = user.PostCode;
        tbHomePage.Text = user.HomePage;
        tbAddress.Text = user.Address;
        tbAnswer.Text = user.SecurityAnswer;
        tbBalance.Text = user.Balance.ToString();
        tbEmail.Text = user.Email;
        tbMobile.Text = user.Mobile;
        tbPhone.Text = user.Phone;
        tbQuestion.Text = user.SecurityQuestion;
        tbNickName.Text = user.NickName;
        // Proportion is nullable, and when it is null the box is left empty.
        if (user.Proportion != null)
        {
            tbProportion.Text = user.Proportion.Value.ToString();
        }
        // Setting SelectedValue to a type id that is not in the list throws. The empty catch keeps
        // the drop-down on its default item instead of failing the page.
        try
        {
            dplUserType.SelectedValue = user.UserType.ToString();
        }
        catch { }

    }
    protected void Button3_Click(object sender, EventArgs e)
    {

        User user = DataRepository.UserProvider.GetByUserID(UserID);
        user.Address = tbAddress.Text;
        user.SecurityAnswer = tbAnswer.Text;
        user.SecurityQuestion = tbQuestion.Text;

        // decimal.Parse reads the box with the current culture and throws on empty or non-numeric
        // text, which aborts the save before Update.
        user.Balance = decimal.Parse(tbBalance.Text);
        // Any selection other than "1", including none, stores false.
        user.Gender = rblGender.SelectedValue == "1" ? true : false;
        user.ActualName = tbActualName.Text;
        user.AccountBank = tbAccountBank.Text;
        user.AccountNumber = tbAccountNumber.Text;
        user.PostCode = tbPostCode.Text;
        user.HomePage = tbHomePage.Text;
        user.Email = tbEmail.Text;
        user.Mobile = tbMobile.Text;
        user.Phone = tbPhone.Text;
        user.NickName = tbNickName.Text;

        user.UserType = int.Parse(dplUserType.SelectedValue);
        UserType ut = DataRepository.UserTypeProvider.GetByUserTypeID(user.UserType);

        // A blank box leaves the stored proportion untouched, so a member at 0.5 stays at 0.5.
        // float.Parse accepts the surrounding spaces that the check trimmed.
        if (!string.IsNullOrEmpty(tbProportion.Text.Trim()))
            user.Proportion = float.Parse(tbProportion.Text);

        if (DataRepository.UserProvider.Update(user))
        {
            AlertAndRedirect("修改成功!","list.aspx" );
        }
        else
        {
            Alert("修改失败");
        }
    }
 
    public int UserID
    {
        get
        {
            try
            {
                return int.Parse(Request.QueryString["UserID"]);
            }
            catch
            {
                Response.Redirect("list.aspx");
                Response.End();
                return 0;
            }

        }
    }

    protected void Canel_Click(object sender, EventArgs e)
    {
        Response.Redirect("list.aspx");
    }
}
