/*
 * Manages news categories in two modes chosen by the TypeId query string. Without TypeId, the page
 * shows a grid of root categories (ParentId 0) with edit and delete commands, plus an add panel.
 * With TypeId, the panel is prefilled for editing that category. Saving inserts or updates through
 * NewsTypeProvider, and deleting a category also deletes the News rows tied to its id. Parent
 * choices come only from root categories, so this page builds at most two levels.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Pages;
using Zennelix.Data;
using Zennelix.Entities;

public class webmaster_news_type : PageBase
{
    protected Panel panelAdd;
    protected HtmlTable TABLE4;
    protected Label Label1;
    protected DropDownList dplTypeList;
    protected TextBox tbTypeName;
    protected Button Button3;
    protected Button Canel;
    protected Panel panelList;
    protected DropDownList dplTypeList2;
    protected Button Button4;
    protected Button btnAdd;
    protected DataGrid DataGrid1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindPage();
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
                // BindType must run after BindPage. It selects the parent in dplTypeList, which
                // needs the root items and the "0" entry already bound, and a parent outside them
                // throws.
                this.BindType(int.Parse(Request.QueryString["TypeId"]));
                Label1.Text = "编辑分类";
                Button3.Text = "保存";

            }
        }
    }

    private void BindType(int typeId)
    {
        
       Zennelix.Entities.NewsType newsType = DataRepository.NewsTypeProvider.GetByTypeId(typeId);

       dplTypeList.SelectedValue = newsType.ParentId.ToString();
       tbTypeName.Text = newsType.TypeName;
    }

    private void BindPage()
    {
        BindTypeList();
        BindDropDownList2();
        BindList(0);
    }
    private void BindTypeList()
    {
        System.Data.DataTable dtTypeList = DataRepository.Provider.ExecuteDataSet(CommandType.Text, "select * from NewsType where ParentId =0").Tables[0];
        dplTypeList.DataSource = dtTypeList.DefaultView;
        dplTypeList.DataTextField = dtTypeList.Columns["TypeName"].ToString();
        dplTypeList.DataValueField = dtTypeList.Columns["TypeId"].ToString();
        dplTypeList.DataBind();
        // The entry inserted at index 0 carries value 0, so choosing it saves the category as a
        // root.
        dplTypeList.Items.Insert(0, new ListItem("--根类型--", "0"));
    }
    private void BindDropDownList2()
    {
        System.Data.DataTable dtTypeList = DataRepository.Provider.ExecuteDataSet(CommandType.Text, "select * from NewsType where ParentId =0").Tables[0];
        dplTypeList2.DataSource = dtTypeList.DefaultView;
        dplTypeList2.DataTextField = dtTypeList.Columns["TypeName"].ToString();
        dplTypeList2.DataValueField = dtTypeList.Columns["TypeId"].ToString();
        dplTypeList2.DataBind();
        // This second list is bound with the same root categories but kept hidden. Its change
        // handler filters the grid to one root's children.
        dplTypeList2.Visible = false;
    }
    private void BindList(int parentType)
    {
        // parentType is an int, so the query text reads, for example, "... where ParentId =3".
        System.Data.DataTable dtTypeList = DataRepository.Provider.ExecuteDataSet(CommandType.Text, "select * from NewsType where ParentId =" + parentType).Tables[0];
        DataGrid1.DataSource = dtTypeList.DefaultView;
        DataGrid1.DataBind();
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        Zennelix.Entities.NewsType newsType;
        if (string.IsNullOrEmpty(Request.QueryString["TypeId"]))
        {
            newsType = new NewsType();
            newsType.ParentId = int.Parse(dplTypeList.SelectedValue);
            newsType.TypeName = tbTypeName.Text;
            if (DataRepository.NewsTypeProvider.Insert(newsType))
            {
                Alert("添加成功!");
                panelAdd.Visible = false;
                panelList.Visible = true;
                // Rebinding after an insert resets both drop-downs and shows root categories again
                // in the grid.
                BindPage();
            } 
            else
            {
                Alert("添加失败!");
            }
        }
        else
        {
           newsType = DataRepository.NewsTypeProvider.GetByTypeId(int.Parse(Request.QueryString["TypeId"]));
           
            newsType.TypeName = tbTypeName.Text;
           newsType.ParentId = int.Parse(dplTypeList.SelectedValue);
            if (DataRepository.NewsTypeProvider.Update(newsType))
            {
                // Redirecting without TypeId returns the page to list mode.
                Response.Redirect("type.aspx");
            }
            else
            {
                Alert("修改失败！");
            }
        }


    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        panelAdd.Visible = true;
        panelList.Visible = false;
    }
    protected void Canel_Click(object sender, EventArgs e)
    {
        Response.Redirect("type.aspx");
    }
    protected void dplTypeList2_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Resetting to page 0 keeps the grid from pointing past the end of a shorter filtered
        // list.
        DataGrid1.CurrentPageIndex = 0;
        this.BindList(int.Parse(dplTypeList2.SelectedValue));
    }
    protected void DataGrid1_ItemCommand(object source, DataGridCommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "edit":
                // CommandArgument carries the row's TypeId, so this reopens the page in edit mode.
                Response.Redirect("type.aspx?TypeId=" + e.CommandArgument.ToString());
                break;
            case "del":
                int typeId = int.Parse(e.CommandArgument.ToString());
                if (DataRepository.NewsTypeProvider.Delete(typeId))
                {
                    // News rows are removed only after the category delete succeeds, using the
                    // same id.
                    DataRepository.Provider.ExecuteNonQuery(CommandType.Text, "delete from News where TypeID=" + typeId);
                    Alert("删除成功");
                    // If the deleted row was the only one on a later page, the grid steps back a
                    // page. For example, at 10 rows per page, deleting the sole row on page index
                    // 2 shows index 1.
                    if (DataGrid1.Items.Count == 1 && DataGrid1.CurrentPageIndex > 0)
                        DataGrid1.CurrentPageIndex--;
                    // The grid returns to root categories, whatever filter was chosen before.
                    this.BindList(0);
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
        DataGrid1.CurrentPageIndex = e.NewPageIndex;
        // Paging rebinds ParentId 0 rows, so a view filtered from dplTypeList2 falls back to roots
        // on a page change.
        BindList(0);
    }
}
