/*
 * Adds a service category or, when the query string carries a nonzero CategoryID, edits that one.
 * The parent list holds only root categories plus a root entry with value 0, so this form places a
 * category either at the root or directly under a root category. BindCategory must run before
 * BindPage so the saved parent can be selected. On save, the record is looked up again to choose
 * between Insert and Update, and a successful save returns to category.aspx.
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
using Zennelix.Business;

public partial class webmaster_service_addcategory : PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            BindCategory();
            BindPage();
        }
    }

    private void BindPage()
    {
        int cid = CategoryID;
        if (cid != 0)
        {
            ServiceCategory category = DataRepository.ServiceCategoryProvider.GetByCategoryID(cid);
            tbCategoryName.Text = category.CategoryName;
            tbDescription.Text = category.Description;
            dplParent.SelectedValue = category.ParentID.ToString();
            Label1.Text = "修改服务类别";
            Button3.Text = "保存";
        }
    }

    private void BindCategory()
    {
        TList<ServiceCategory> cs = ServiceSystem.GetCategoryByParentID(0);
        dplParent.DataSource = cs;
        dplParent.DataTextField = "CategoryName";
        dplParent.DataValueField = "CategoryID";
        dplParent.DataBind();
        // The entry is inserted after DataBind, because binding replaces the items; its value "0"
        // is the same parent id that GetCategoryByParentID(0) uses for root categories.
        dplParent.Items.Insert(0, new ListItem("--根类别--", "0"));
    }

    protected void Button3_Click(object sender, EventArgs e)
    {
        ServiceCategory category = new ServiceCategory();
        int cid = CategoryID;
        bool isUpdate = false;
        // If the id matches no record, the save falls back to inserting a new category with the
        // submitted values.
        if (cid != 0)//修改
        {
            category = DataRepository.ServiceCategoryProvider.GetByCategoryID(cid);
            if (category != null)
            {
                isUpdate = true;
            }
            else
            {
                category = new ServiceCategory();
            }
        }

        category.CategoryName = tbCategoryName.Text;
        // The parent id comes from the dropdown, where 0 stands for the root entry.
        category.ParentID = int.Parse(dplParent.SelectedValue);
        category.Description = tbDescription.Text;
        if (!isUpdate)
        {
            if (DataRepository.ServiceCategoryProvider.Insert(category))
            {
                this.AlertAndRedirect("添加成功!", "category.aspx");
            }
            else
            {
                this.Alert("添加失败!");
            }
        }
        else
        {
            if (DataRepository.ServiceCategoryProvider.Update(category))
            {
                this.AlertAndRedirect("保存成功!", "category.aspx");
            }
            else
            {
                this.Alert("保存失败!");
            }
        }
    }

    protected void Canel_Click(object sender, EventArgs e)
    {
        Response.Redirect("category.aspx");
    }

    /// <summary>
    /// A missing or non-numeric value maps to 0, which BindPage and Button3_Click both treat as
    /// adding a new category.
    /// </summary>
    private int CategoryID
    {
        get
        {
            try
            {
                return int.Parse(Request.QueryString["CategoryID"]);
            }
            catch
            {
                return 0;
            }
        }
    }
}
