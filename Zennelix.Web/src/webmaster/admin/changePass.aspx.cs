/*
 * Lets the signed-in administrator change their password. The old password is checked by calling
 * AdminSystem.SignIn with the current admin's user name. Only if that succeeds is the new password
 * encrypted in md5 mode and saved through SystemAdminProvider.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Zennelix.Data;
using Zennelix.Business;
using Zennelix.Entities;

namespace Zennelix.WebSite.webmaster.admin
{
    public partial class changepass : System.Web.Pages.PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void Button3_Click(object sender, EventArgs e)
        {
            if (AdminSystem.SignIn(LoginAdmin.UserName, this.tbOldPass.Text.Trim()).IsSuccess)
            {
                SystemAdmin sa = this.LoginAdmin;
                // The old password is trimmed before the check but the new one is not, so leading
                // and trailing spaces become part of it.
                sa.Password = System.Common.Security.Encrypt(System.Common.CryptoType.md5, this.tbNewPass.Text);
                if (DataRepository.SystemAdminProvider.Update(sa))
                {
                    this.Alert("操作成功");
                }
                else {
                    this.Alert("操作失败");
                }
            }
            else
            {
                this.Alert("旧密码不正确");
            }
        }
    }
}
