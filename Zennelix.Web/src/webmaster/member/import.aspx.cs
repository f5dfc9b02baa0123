/*
 * Creates IUser records in bulk from text pasted into TextBox1, one record per line. Each line is
 * inserted on its own, with a new PKID, a null UserID and Balance, the default settings row's PKID
 * and the current time.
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

public partial class webmaster_member_importIUser : System.Web.Pages.PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        string tempStr = this.TextBox1.Text;
        // Each line splits on tabs into ID, name and password. Lines with fewer than three
        // non-empty fields are skipped, and extra fields are ignored. Consecutive tabs collapse,
        // so an empty field shifts the later ones left. The Trim calls remove any '\r' left by
        // Windows line endings.
        string[] arr = tempStr.Split("\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        string[] item;
        foreach (string ts in arr)
        {
            item = ts.Split("\t".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            if (item.Length < 3)
                continue;
            IUser iUser = new IUser();
            iUser.PKID = Guid.NewGuid();
            iUser.UserID = null;
            iUser.IUserID = item[0].Trim();
            iUser.IUserName = item[1].Trim();
            iUser.Password = item[2].Trim();
            iUser.Balance = null;
            iUser.SystemSettingID = Zennelix.Business.Settings.Default.PKID;
            iUser.CreateTime = DateTime.Now;
            DataRepository.IUserProvider.Insert(iUser);            
        }
    }
}
