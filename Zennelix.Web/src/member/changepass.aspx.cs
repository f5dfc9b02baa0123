/*
 * Changes the signed-in member's password after confirming the old one. The old password is
 * checked by signing in again under the current identity name. Only when that succeeds is the new
 * password MD5-encoded, stored on the loaded user record and saved.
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

public class member_changepass : System.Web.Pages.PageBase
{
    protected UserControl_MenuControl MenuControl1;
    protected UserControl_WecomeControl WecomeControl1;
    protected TextBox tbPassword;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox tbNewPass;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected RegularExpressionValidator RegularExpressionValidator2;
    protected TextBox tbConfrimPassword;
    protected CompareValidator CompareValidator1;
    protected Button btnSave;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        ResultData result = UserSystem.SignIn(this.User.Identity.Name, tbPassword.Text);
        if (result.IsSuccess)
        {
            User user = this.LoginUser;
            // The new password is trimmed before encoding, while the old one was checked
            // untrimmed, so leading or trailing spaces matter only in the old password.
            user.Password = Security.Encrypt(EncryptMethod.EncodeMD5, this.tbNewPass.Text.Trim());
            if (DataRepository.UserProvider.Update(user))
            {
                this.Alert("密码修改成功!");
            }
            else
                this.Alert("密码修改失败!");
        }
        else
            this.Alert( "旧密码填写不正确!");

    }
}
