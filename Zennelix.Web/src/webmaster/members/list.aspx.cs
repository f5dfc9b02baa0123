/*
 * Admin member list that shows users in DataGrid1 and applies bulk actions to the rows checked in
 * the form. Selected IDs come from the comma-separated CheckItem field, filtered to integer text
 * by IsUserId, and are joined into SQL IN lists run through DataRepository.Provider. Button1 moves
 * users to the type chosen in dplType and copies that type's Proportion. PostData1 carries the
 * freeze, free, delete or active commands. Every successful change rebinds the list.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Pages;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Data=Zennelix.Data;
using Entities=Zennelix.Entities;
using Business=Zennelix.Business;

public partial class webmaster_members_list : PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindUserType();
            BindList();
        }
    }

    private void BindList()
    {
        // Passes an empty condition and binds the whole returned table.
        DataTable dt = Business.UserSystem.GetUser(string.Empty);
        DataGrid1.DataSource = dt.DefaultView;
        DataGrid1.DataBind();
    }

    private void BindUserType()
    {
        // Only user types whose parent ID is 0 are offered as move targets.
        Entities.TList<Entities.UserType> userTypeList = Business.UserSystem.GetUserTypeByParentID(0);
        dplType.DataSource = userTypeList;
        dplType.DataTextField = "TypeName";
        dplType.DataValueField = "UserTypeID";
        dplType.DataBind();    
    }

    /// <summary>
    /// Keeps only entries that parse as int, so only integer text reaches the SQL below; e.g.
    /// "3,x,7" yields 3 and 7.
    /// </summary>
    private static bool IsUserId(string id)
    {
        int value;
        return int.TryParse(id, out value);
    }

    protected void DataGrid1_ItemCommand(object source, DataGridCommandEventArgs e)
    {
    }
    /// <summary>
    /// Rebinds after setting the index, because the grid keeps no data source across postbacks.
    /// </summary>
    protected void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        DataGrid1.CurrentPageIndex = e.NewPageIndex;
        BindList();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // 获取选中的会员编号
        if (string.IsNullOrEmpty(Request.Form["CheckItem"]))
        {
            Alert("请选择要移动的用户");
            return;
        }
        // Empty pieces are dropped, and when no numeric ID remains the same prompt is shown.
        string[] selectedIndex = Request.Form["CheckItem"].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).Where(IsUserId).ToArray();
        if (selectedIndex.Length == 0)
        {
            Alert("请选择要移动的用户");
            return;
        }
        Entities.UserType newUserType=Data.DataRepository.UserTypeProvider.GetByUserTypeID(int.Parse(dplType.SelectedValue));

        // The chosen type must have a Proportion value. Example: type 2 with Proportion 0.8 and
        // users 3 and 7 gives "update [User] set UserType = 2, Proportion=0.8  where UserID in
        // (3,7)".
        string sqlUpdateUserType = string.Format("update [User] set UserType = {0}, Proportion={2}  where UserID in ({1})", dplType.SelectedValue, string.Join(",", selectedIndex),newUserType.Proportion.Value.ToString());
        if (Data.DataRepository.Provider.ExecuteNonQuery(CommandType.Text, sqlUpdateUserType) > 0)
        {
            Alert("操作成功");
            BindList();
        }
        else
        {
            Alert("操作失败");
        }
    }
    protected void PostData1_Click(object src, System.Controls.PostDataEventArgs e)
    {
        string sql;
        // 获取选中的会员编号
        if (string.IsNullOrEmpty(Request.Form["CheckItem"]))
        {
            Alert("请选择要操作的用户");
            return;
        }
        string[] selectedIndex = Request.Form["CheckItem"].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).Where(IsUserId).ToArray();
        if (selectedIndex.Length == 0)
        {
            Alert("请选择要操作的用户");
            return;
        }
        // 获取选择的操作类型

        sql = string.Empty;
        // An unknown command leaves sql empty, which skips the database call and reports failure.
        switch (e.PostData.ToString())
        {
            // freeze and free set Enabled to 0 and 1, active sets Authentication to 1, and delete
            // removes the rows outright.
            case "freeze":
                sql = string.Format("update [User] set Enabled=0 where UserID in ({0})", string.Join(",", selectedIndex));
                break;
            case "free":
                sql = string.Format("update [User] set Enabled=1 where UserID in ({0})", string.Join(",", selectedIndex));
                break;
            case "delete":
                sql = string.Format("delete from  [User]  where UserID in ({0})", string.Join(",", selectedIndex));
                break;
            case "active":
                sql = string.Format("update [User] set Authentication=1 where UserID in ({0})", string.Join(",", selectedIndex));
                break;
        }

        // Success means at least one row changed; IDs that match no user are simply ignored by the
        // IN list.
        if (!string.IsNullOrEmpty(sql) && Data.DataRepository.Provider.ExecuteNonQuery(CommandType.Text, sql) > 0)
        {
            Alert("操作成功");
            BindList();
        }
        else
        {
            Alert("操作失败");
        }
    }
}
