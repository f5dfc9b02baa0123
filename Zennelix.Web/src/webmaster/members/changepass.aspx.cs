/*
 * Lets an administrator set a new password for the member whose numeric id comes from the UserID
 * query string. The first GET shows that member's user name. The save click reloads the member,
 * stores the encrypted new password and updates the record, then alerts and returns to list.aspx
 * on success.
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
using System.Common;
using Zennelix.Entities;

public class webmaster_members_changepass : PageBase
{
    protected HtmlTable TABLE4;
    protected Label Label1;
    protected Label lbAccountName;
    protected TextBox tbPassword;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox tbConfirm;
    protected CompareValidator CompareValidator1;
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
        User user = DataRepository.UserProvider.GetByUserID(UserID);
        lbAccountName.Text = user.UserName;
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        User user = DataRepository.UserProvider.GetByUserID(UserID);
        // The text is trimmed before MD5 encryption, so " abc " and "abc" give the same stored
        // value.
        user.Password = System.Common.Security.Encrypt(System.Common.Security.Method.MD5, tbPassword.Text.Trim());
        if (DataRepository.UserProvider.Update(user))
        {
            AlertAndRedirect("修改成功!", "list.aspx" );
        }
        else
        {
            Alert("修改密码");
        }
    }
 
    public int UserID
    {
        get
        {
            // UserID is parsed afresh on each read. Any failure, whether the id is absent,
            // non-numeric or beyond int range, lands in the catch and redirects to list.aspx.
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
