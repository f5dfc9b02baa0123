/*
 * Lists approved services with category navigation, keyword search and sorting. Each bind fetches
 * a DataTable for the current Condition, keeps rows with State 2, and sorts ranked services by
 * Rank before applying SortField and SortDirection. The view is then handed to Pager1 and
 * ServiceList. Condition, SortField and SortDirection are held in view state once a postback sets
 * them, and otherwise fall back to query-string values and defaults. The sort buttons, the sort
 * dropdown (through PostData1) and the search button each update them, reset to the first page and
 * rebind.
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
using Entities=Zennelix.Entities;
using Data=Zennelix.Data;
using Business=Zennelix.Business;

public partial class service : PageBase
{
    #region 事件处理
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindServiceList();
            BindSortList();
            BindServiceCategory();
        }
        // Added on every request so the handler survives postbacks; the client-side setSort
        // receives PostData1's UniqueID so it can post back through that control.
        dplSort.Attributes.Add("onchange", string.Format("setSort(this,'{0}')", PostData1.UniqueID));
    }

    private void BindServiceCategory()
    {
        Entities.TList<Entities.ServiceCategory> categoryList = Business.ServiceSystem.GetCategoryByParentID(0);
        rplServiceCategory.DataSource = categoryList;
        rplServiceCategory.DataBind();
    }

    /// <summary>
    /// Called for each top-level category; it returns that category's children as links joined by "
    /// | ", or an empty string when there are none.
    /// </summary>
    public string GetSubCategory(object categoryId)
    {
        Entities.TList<Entities.ServiceCategory> categoryList = Business.ServiceSystem.GetCategoryByParentID(Convert.ToInt32(categoryId));
        string format = "<a href=\"service.aspx?category={0}\">{1}</a> ";
        string[] categoryLinkList = new string[categoryList.Count];
        for (int i = 0; i < categoryList.Count; i++)
        {
            categoryLinkList[i] = string.Format(format, categoryList[i].CategoryID.ToString(), categoryList[i].CategoryName);
        }
        return string.Join(" | ", categoryLinkList);
    }

    private void BindSortList()
    {
        // Each entry is display text and value. Header rows have an empty value; the other values
        // are "field direction" pairs that PostData1_Click splits on the space.
        string[][] sortList = new string[][]{
           new string[]{"选择择排序方式",""},
           new string[]{"人气",""},
           new string[]{"\u00A0\u00A0\u00A0从高到低","Hits desc"},
           new string[]{"\u00A0\u00A0\u00A0从低到高","Hits asc"},
           new string[]{"费率",""},
           new string[]{"\u00A0\u00A0\u00A0从高到低","Price desc"},
           new string[]{"\u00A0\u00A0\u00A0从低到高","Price asc"},
        };
        dplSort.Items.Clear();
        for (int i = 0; i < sortList.Length; i++)
        {
            dplSort.Items.Add(new ListItem(sortList[i][0], sortList[i][1]));
        }
    }

    private void BindServiceList()
    {
        DataTable dt = Business.ServiceSystem.GetServices(Condition);
        DataView dv = dt.DefaultView;

        // The State filter is applied to the fetched table, so rows in other states are still
        // loaded and then hidden.
        dv.RowFilter = "State=2";

        // Ranked services always come first, in rank order, and the chosen sort only orders the
        // rest, e.g. "IsRank desc,Rank asc,Hits desc".
        dv.Sort = "IsRank desc,Rank asc," + SortField + " " + SortDirection;

        Pager1.DataSource = dv;
        // ServiceList is bound to Pager1.DataSource rather than to the view, so what it shows
        // depends on Pager1.
        ServiceList.DataSource = Pager1.DataSource;
        ServiceList.DataBind();

        SetSortButtons();
    }

    /// <summary>
    /// The button whose field matches SortField gets ↓ for desc and ↑ otherwise, and the other
    /// button gets plain text. A dropdown sort on a field other than Hits or Price leaves both
    /// buttons plain.
    /// </summary>
    private void SetSortButtons()
    {
        Button[] btnButtons = new Button[] { btnSortHits, btnSortPrice };
        string[] sortText = new string[] { "人气", "费率" };
        string[] sortField = new string[] { "Hits", "Price" };

        for (int i = 0; i < btnButtons.Length; i++)
        {
            if (SortField.ToLower() == sortField[i].ToLower())
            {
                btnButtons[i].Text = (SortDirection.ToLower() == "desc" ? "↓" : "↑") + sortText[i];
            }
            else
            {
                btnButtons[i].Text = sortText[i];
            }
        }
    }
    #endregion

    #region 属性
    /// <summary>
    /// Takes the stored keyword filter from view state, or before any search a filter rebuilt from
    /// the Condition query value, and then appends the category. Example: a stored "Title like
    /// '%abc%'" with category=5 gives "Title like '%abc%' and Service.CategoryID=5".
    /// </summary>
    private string Condition
    {
        get
        {
            string condition = string.Empty;
            if (ViewState["__Condition__"] != null)
            {
                try
                {
                    condition = ViewState["__Condition__"].ToString();
                }
                catch { }
            }
            else if (!string.IsNullOrEmpty(Request.QueryString["Condition"]))
            {
                try
                {
                    condition = GetSearchCondition(Request.QueryString["Condition"]);
                }
                catch { }
            }

            int categoryId = this.CategoryID;
            if (categoryId == 0)
            {
                return condition;
            }
            if (condition != string.Empty)
            {
                condition += " and ";
            }
            condition += string.Format("Service.CategoryID={0}", categoryId.ToString()
                );
            return condition;
        }
        // Only the keyword part is stored; the category is appended on every read, so it is never
        // doubled.
        set { ViewState["__Condition__"] = value; }
    }

    /// <summary>
    /// Accepts only the exact forms "Title like '%…%'" and "UserName like '%…%'" and rebuilds them.
    /// Quotes in the keywords may appear only as doubled pairs, and anything else returns an empty
    /// string, meaning no filter. "Title like '%a''b%'" passes, while "Title like '%a'b%'" does
    /// not. The length check rejects "Title like '%'", where the prefix and suffix overlap.
    /// </summary>
    private static string GetSearchCondition(string condition)
    {
        string[] fields = new string[] { "Title", "UserName" };
        foreach (string field in fields)
        {
            string prefix = field + " like '%";
            if (condition.StartsWith(prefix, StringComparison.Ordinal) && condition.EndsWith("%'", StringComparison.Ordinal) && condition.Length >= prefix.Length + 2)
            {
                string keywords = condition.Substring(prefix.Length, condition.Length - prefix.Length - 2);
                if (keywords.Replace("''", string.Empty).IndexOf('\'') < 0)
                {
                    return string.Format("{0} like '%{1}%'", field, keywords);
                }
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// A missing or non-numeric category makes int.Parse throw, and the catch turns that into 0,
    /// meaning no category filter.
    /// </summary>
    private int CategoryID
    {
        get
        {
            try
            {
                return int.Parse(Request.QueryString["category"]);
            }
            catch { }
            return 0;
        }
    }

    /// <summary>
    /// View state takes precedence over the SortFiled query value, which takes precedence over the
    /// default CreateTime.
    /// </summary>
    public string SortField
    {
        get
        {
            if (ViewState["__SortFiled__"] != null)
            {
                try
                {
                    return ViewState["__SortFiled__"].ToString();
                }
                catch { }
            }
            if (!string.IsNullOrEmpty(Request.QueryString["SortFiled"]))
            {
                try
                {
                    return Request.QueryString["SortFiled"];
                }
                catch { }
            }
            return "CreateTime";
        }
        set { ViewState["__SortFiled__"] = value; }
    }

    /// <summary>
    /// Uses the same precedence as SortField and defaults to desc; any non-empty query text is
    /// returned unchanged.
    /// </summary>
    public string SortDirection
    {
        get
        {
            if (ViewState["__SortDirection__"] != null)
            {
                try
                {
                    return ViewState["__SortDirection__"].ToString();
                }
                catch { }
            }
            if (!string.IsNullOrEmpty(Request.QueryString["SortDirection"]))
            {
                try
                {
                    return Request.QueryString["SortDirection"];
                }
                catch { }
            }
            return "desc";
        }
        set { ViewState["__SortDirection__"] = value; }
    }
    #endregion

    protected void btnSortHits_Click(object sender, EventArgs e)
    {
        SetSort("Hits");
    }
    protected void btnSortPrice_Click(object sender, EventArgs e)
    {
        SetSort("Price");
    }

    /// <summary>
    /// Clicking the active field flips its direction, asc to desc and anything else to asc, while a
    /// new field starts ascending. The direction is decided before SortField is replaced, because
    /// the comparison needs the old field.
    /// </summary>
    private void SetSort(string sortField)
    {
        if (SortField.ToLower() == sortField.ToLower())
        {
            SortDirection = SortDirection.ToLower() == "asc" ? "desc" : "asc";
        }
        else
        {
            SortDirection = "asc";
        }
        SortField = sortField;
        Pager1.CurrentPageIndex = 0;
        BindServiceList();

    }
    protected void PostData1_Click(object src, System.Controls.PostDataEventArgs e)
    {
        string query = e.PostData;
        // Expects "field direction" text, as the dropdown values supply it, with the field first.
        string[] queryArg = query.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
        SortDirection = queryArg[1];
        SortField = queryArg[0];
        Pager1.CurrentPageIndex = 0;
        BindServiceList();
    }
    /// <summary>
    /// Quotes in the keywords are doubled, which is the form GetSearchCondition accepts. An empty
    /// box clears the keyword filter and leaves only the category.
    /// </summary>
    protected void btnSearch_Click(object sender, ImageClickEventArgs e)
    {
        if (string.IsNullOrEmpty(tbKeywords.Text.Trim()))
        {
            Condition = string.Empty;
        }
        else if (rbService.Checked)
        {
            Condition = string.Format("Title like '%{0}%'", tbKeywords.Text.Trim().Replace("'", "''"));
        }
        else
        {
            Condition = string.Format("UserName like '%{0}%'", tbKeywords.Text.Trim().Replace("'", "''"));
        }
        Pager1.CurrentPageIndex = 0;
        BindServiceList();
    }
}
