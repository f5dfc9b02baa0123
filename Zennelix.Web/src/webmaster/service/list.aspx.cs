/*
 * Lists services in a grid narrowed by two linked drop-downs: a parent category and a child
 * category under it. The first load fills the parent list with the categories whose parent is 0.
 * It then fills the child list from whatever parent is selected and binds the grid. BindList
 * always fetches every service and narrows the rows in memory through the DataView RowFilter that
 * Filter builds from the two current selections. Paging and each selection change therefore just
 * call BindList again.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Pages;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Common;
using Entities = Zennelix.Entities;
using Data = Zennelix.Data;
using Business = Zennelix.Business;

public partial class webmaster_service_list : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The empty-valued item inserted first is what a freshly bound list reports as
            // SelectedValue, so on first load the else branch runs and the child list holds only
            // that item.
            BindCategory(dplParent, 0, true);

            if (!string.IsNullOrEmpty(dplParent.SelectedValue))
            {
                BindCategory(dplCategory, int.Parse(dplParent.SelectedValue), true);
            }
            else
            {
                dplCategory.Items.Clear();
                dplCategory.Items.Insert(0, new ListItem("全部类别", ""));
            }

            BindList();
        }
    }

    /// <summary>
    /// The parameter hides the page's dplCategory field, so passing dplParent here fills the parent
    /// list instead.
    /// </summary>
    private void BindCategory(DropDownList dplCategory, int parentId, bool addExtra)
    {
        Entities.TList<Entities.ServiceCategory> parentList = Business.ServiceSystem.GetCategoryByParentID(parentId);
        dplCategory.DataSource = parentList;
        dplCategory.DataTextField = "CategoryName";
        dplCategory.DataValueField = "CategoryID";
        dplCategory.DataBind();

        if (addExtra)
        {
            dplCategory.Items.Insert(0, new ListItem("全部类别", ""));
        }
    }

    private void BindList()
    {       
        DataTable dt = Business.ServiceSystem.GetServices(string.Empty);
        
        DataView dv=dt.DefaultView;
        dv.RowFilter=Filter;

        DataGrid1.DataSource = dv;
        DataGrid1.DataBind();
    }

    protected void DataGrid1_ItemCommand(object source, DataGridCommandEventArgs e)
    {

    }
    protected void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        DataGrid1.CurrentPageIndex = e.NewPageIndex;
        BindList();
    }

    public string Filter
    {
        get
        {
            if (!string.IsNullOrEmpty(dplParent.SelectedValue))
            {
                // A child condition is only added under a chosen parent. For parent 3 and child 7
                // this gives "ParentID=3 And CategoryID=7"; an empty string leaves every row
                // visible.
                string filter = string.Format("ParentID={0}", dplParent.SelectedValue);
                if (!string.IsNullOrEmpty(dplCategory.SelectedValue))
                {
                    filter += string.Format(" And CategoryID={0}", dplCategory.SelectedValue);
                }
                return filter;
            }
            return string.Empty;
        }
    }

    #region 下拉列表联动效果
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(dplParent.SelectedValue))
        {
            BindCategory(dplCategory, int.Parse(dplParent.SelectedValue), true);
        }
        else
        {
            dplCategory.Items.Clear();
            dplCategory.Items.Insert(0, new ListItem("全部类别", ""));
        }
        // Returns to the first page because the new filter may leave fewer pages than the current
        // index.
        DataGrid1.CurrentPageIndex = 0;
        BindList();
    }
    #endregion
}
