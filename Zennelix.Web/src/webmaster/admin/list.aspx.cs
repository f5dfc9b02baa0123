/*
 * Lists every system administrator in a grid, adds a new one from the user name and password
 * boxes, and deletes one by the grid's data key. Each change rebinds the grid from the database.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Web.Pages;
using Zennelix.Entities;
using Zennelix.Data;
using System.Common;
using Zennelix.Business;


public partial class webmaster_admin_list : PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            this.BindList();
        }
    }
    protected void Button3_Click(object sender, System.EventArgs e)
    {
        // A name that already exists is reported, and nothing is inserted.
        if (AdminSystem.Exists(usr.Text))
        {
            this.Alert("管理员" + usr.Text + "已经存在");
            return;
        }
        SystemAdmin admin = new SystemAdmin();
        admin.UserName = usr.Text;
        // The stored password is the MD5 form from Security.Encrypt, not the typed text.
        admin.Password = Security.Encrypt(Security.EncryptFormat.MD5, pwd.Text);
        admin.CreateDateTime = DateTime.Now;

        if (DataRepository.SystemAdminProvider.Insert(admin))
        {
            this.Alert("操作成功");
            this.BindList();
        }
    }

    private void BindList()
    {
        TList<SystemAdmin> adminList = DataRepository.SystemAdminProvider.GetAll();
        DataGrid1.DataSource = adminList;
        // DataKeyField must be set before DataBind so that DataKeys holds each row's AdminID,
        // which the delete handler reads by item index.
        DataGrid1.DataKeyField = "AdminID";
        DataGrid1.DataBind();
    }
    protected void DataGrid1_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        if (DataRepository.SystemAdminProvider.Delete(int.Parse(DataGrid1.DataKeys[e.Item.ItemIndex].ToString())))
        {
            this.Alert("操作成功");
            this.BindList();

        }
        else
        {
            this.Alert("操作失败");
        }
    }

}
