/*
 * Admin page that lists the service categories under a parent chosen in a drop-down. BindCategory
 * fills the drop-down with top-level categories (parent 0) plus a leading root entry. BindList
 * shows the children of the selected parent in DataGrid1. A delete, a page change and a new parent
 * each rebind the grid after setting the page index.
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

public partial class webmaster_service_category : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindCategory();
            BindList();
        }
    }

    private void BindCategory()
    {
        TList<ServiceCategory> categoryList = ServiceSystem.GetCategoryByParentID(0);
        dplCategory.DataSource = categoryList;
        dplCategory.DataTextField = "CategoryName";
        dplCategory.DataValueField = "CategoryID";
        dplCategory.DataBind();
        // The root entry is inserted after DataBind so the binding does not clear it; as the first
        // item, it is the default selection with value 0.
        dplCategory.Items.Insert(0, new ListItem("--根类别--", "0"));
    }
    private void BindList()
    {     
        DataGrid1.DataSource = ServiceSystem.GetCategoryByParentID(this.ParentID); 
        DataGrid1.DataBind();
    }

    private int ParentID
    {
        get
        {
            try
            {
                return int.Parse(dplCategory.SelectedValue);
            }
            catch
            {
            }
            // If the selected value is not numeric, the parent falls back to 0, the root.
            return 0;
        }
    }
    protected void DataGrid1_ItemCommand(object source, DataGridCommandEventArgs e)
    {
        int serviceCategoryID = int.Parse(e.CommandArgument.ToString());
        switch (e.CommandName)
        {
            case "del":
                DataRepository.ServiceCategoryProvider.Delete(serviceCategoryID);
                BindCategory();
                // The index goes back to 0 before rebinding because the delete may leave fewer
                // pages than the current index.
                DataGrid1.CurrentPageIndex = 0;
                BindList();
                break;
        }
    }
    protected void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        DataGrid1.CurrentPageIndex = e.NewPageIndex;
        BindList();
    }
    protected void dplCategory_SelectedIndexChanged(object sender, EventArgs e)
    {
        DataGrid1.CurrentPageIndex = 0;
        BindList();
    }
}
