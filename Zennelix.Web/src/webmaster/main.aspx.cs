/*
 * Edits the site-wide settings held in Settings.Default. First load copies the settings into text
 * boxes and turns the system user ID into a name. Saving turns the typed name back into a user,
 * parses the fields and writes the record. Settings.Default is replaced only if that update
 * succeeds. The bill link opens the bill page for the system user.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Zennelix.Entities;
using Zennelix.Business;
using Zennelix.Data;


public class webmaster_main : System.Web.Pages.PageBase
{
    protected HyperLink linkSettings;
    protected HyperLink linkBill;
    protected HyperLink linkAdmin;
    protected HtmlTable TABLE4;
    protected Label Label1;
    protected TextBox tbUrl;
    protected TextBox tbAgentUser;
    protected TextBox tbAgentPass;
    protected TextBox tbBasicPrice;
    protected TextBox tbSystemUser;
    protected LinkButton lbBill;
    protected TextBox tbProportion;
    protected Button Button3;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            this.BindPage();
        }
    }

    private void BindPage()
    {
        SystemSettings sets = Settings.Default;
        if (sets != null)
        {
            this.tbUrl.Text = sets.Url;
            if (sets.Proportion.HasValue)
                this.tbProportion.Text = sets.Proportion.Value.ToString();
            this.tbAgentUser.Text = sets.AgentUser;
            this.tbAgentPass.Text = sets.AgentPass;
            this.tbBasicPrice.Text = sets.BasicPrice.ToString();
            User user = DataRepository.UserProvider.GetByUserID(sets.SystemUserID);
            if (user != null)
            {
                this.tbSystemUser.Text = user.UserName;
            }
        }
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        SystemSettings sets = Settings.Default;
        // The name is checked before any field is assigned, so an unknown name leaves the settings
        // unchanged.
        User user = UserSystem.GetUserByUserName(this.tbSystemUser.Text);
        if (user == null)
        {
            this.Alert(string.Format("用户名{0}不存在", this.tbSystemUser.Text));
            return;
        }
        if (sets != null)
        {
            sets.Url = this.tbUrl.Text;
            sets.AgentUser = this.tbAgentUser.Text;
            // double.Parse and decimal.Parse throw on text that is not a number in the current
            // culture's format; only the proportion may be left empty.
            sets.Proportion = string.IsNullOrEmpty(this.tbProportion.Text) ? (double?)null : double.Parse(this.tbProportion.Text);
            sets.AgentPass = this.tbAgentPass.Text;
            sets.BasicPrice = decimal.Parse(this.tbBasicPrice.Text);
            sets.SystemUserID = user.UserID;
            if (DataRepository.SystemSettingsProvider.Update(sets))
            {
                Settings.Default = sets;
                this.Alert("操作成功");
            }
        }
    }
    protected void lbBill_Click(object sender, EventArgs e)
    {
        Response.Redirect("bill.aspx?UserID=" + Settings.Default.SystemUserID.ToString());
    }
}
