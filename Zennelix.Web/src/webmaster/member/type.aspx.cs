/*
 * One page serves as both list and form: without a TypeId query value it shows the grid of user
 * types, and with one it loads that type into the form. Saving and cancelling lead back to the
 * list, either by swapping the two panels or by redirecting to type.aspx without a query. Grid
 * commands either redirect with the row's id or delete the row. The protected fields are the
 * controls the markup declares, matched by name.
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

/// <summary>
/// Lists, adds and edits member types, each with a name, a proportion and a description.
/// </summary>
public class webmaster_member_type : PageBase
{
    protected Panel panelAdd;
    protected HtmlTable TABLE4;
    protected Label Label1;
    protected TextBox tbTypeName;
    protected TextBox tbProportion;
    protected TextBox tbDescription;
    protected Button Button3;
    protected Button Canel;
    protected Panel panelList;
    protected Button btnAdd;
    protected DataGrid DataGrid1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindList();
            if (string.IsNullOrEmpty(Request.QueryString["TypeId"]))
            {
                panelAdd.Visible = false;
                panelList.Visible = true;
                Label1.Text = "添加分类";
                Button3.Text = "添加";
            }
            else
            {
                panelAdd.Visible = true;
                panelList.Visible = false;
                // int.Parse throws on a TypeId that is not a number.
                this.BindType(int.Parse(Request.QueryString["TypeId"]));
                Label1.Text = "编辑分类";
                Button3.Text = "保存";

            }
        }
    }


    private void BindList()
    {
        TList<UserType> list = DataRepository.UserTypeProvider.GetAll();
        DataGrid1.DataSource = list;
        DataGrid1.DataBind();
    }
    private void BindType(int typeId)
    {
        UserType type = DataRepository.UserTypeProvider.GetByUserTypeID(typeId);
        tbTypeName.Text = type.TypeName;
        // Proportion.Value throws when the stored proportion is null; "N2" shows it with two
        // decimals, for example 0.125 as "0.13".
        tbProportion.Text = type.Proportion.Value.ToString("N2");
        tbDescription.Text = type.Description;
    }
    /// <summary>
    /// Saves the form as an update when TypeId names an existing type, otherwise as a new type,
    /// including when the id matches no row.
    /// </summary>
    protected void Button3_Click(object sender, EventArgs e)
    {
        UserType type=null ;
        bool isModified = true;
        if (!string.IsNullOrEmpty(Request.QueryString["TypeId"]))
        {
            int typeId = int.Parse(Request.QueryString["TypeId"]);
            type = DataRepository.UserTypeProvider.GetByUserTypeID(typeId);
        }

        if (type == null)
        {
            type = new UserType();
            isModified = false;
        }

        type.TypeName = tbTypeName.Text;
        // float.Parse throws on empty or non-numeric input, so nothing is saved in that case.
        type.Proportion = float.Parse(tbProportion.Text);
        type.Description = tbDescription.Text;
        // CreateTime is overwritten on every save, updates included.
        type.CreateTime = DateTime.Now;

        if (isModified)
        {
            if (DataRepository.UserTypeProvider.Update(type))
            {
                Alert("操作成功");
                this.BindList();
                // A postback keeps the page's URL, so while TypeId stays in the query string, any
                // further save from this page goes to that same type.
                panelAdd.Visible = false;
                panelList.Visible = true;
            }
            else
            {
                Alert("添加失败");
                
            }
        }
        else
        {
            if (DataRepository.UserTypeProvider.Insert(type))
            {
                Alert("操作成功");
                this.BindList();
                panelAdd.Visible = false;
                panelList.Visible = true;
            }
            else
            {
                Alert("添加失败");

            }
        }
    }
    protected void DataGrid1_ItemCommand(object source, DataGridCommandEventArgs e)
    {
        // edit reloads the page with the row id so Page_Load switches to the form; del deletes in
        // place.
        switch (e.CommandName)
        {
            case "edit":
                
                Response.Redirect("type.aspx?TypeId=" + e.CommandArgument.ToString());
                break;
            case "del":
                if (DataRepository.UserTypeProvider.Delete(int.Parse(e.CommandArgument.ToString())))
                {
                    Alert("删除成功");
                    // If the deleted row was the only one on a later page, the grid steps back a
                    // page before rebinding: one row on index 2 moves the grid to index 1.
                    if (DataGrid1.Items.Count == 1 && DataGrid1.CurrentPageIndex > 0)
                        DataGrid1.CurrentPageIndex--;
                    this.BindList();
                }
                else
                {
                    Alert("删除失败!");
                }
                break;
        }
    }
    protected void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        // The index must be set before BindList, which binds the whole list again and leaves
        // paging to the grid.
        DataGrid1.CurrentPageIndex = e.NewPageIndex;
        BindList();
    }
    protected void Canel_Click(object sender, EventArgs e)
    {
        // Redirecting without a query drops TypeId, so the page returns in list mode with the
        // labels set for adding.
        Response.Redirect("type.aspx");
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        // Only swaps the panels. The text boxes keep what the last load set, and Button3_Click
        // chooses add or update from the query string alone.
        panelAdd.Visible = true;
        panelList.Visible = false;
    }
}
