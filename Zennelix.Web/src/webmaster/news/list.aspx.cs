/*
 * Shows every news item with its type name in a grid, filtered by a row filter kept in ViewState,
 * and deletes items by their Guid id. Every bind loads all rows; filtering and paging happen in
 * memory.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Zennelix.Data;

public partial class webmaster_news_list : System.Web.Pages.PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindList();
        }
    }
    private void BindList()
    {        
        // The left join keeps news whose TypeId matches no NewsType, with a null TypeName.
        DataSet ds = DataRepository.Provider.ExecuteDataSet(CommandType.Text, "select News.*,NewsType.TypeName from News left join NewsType on News.TypeId = NewsType.TypeId");
        if (ds.Tables.Count > 0)
        {
            DataView dv = ds.Tables[0].DefaultView;
            // An empty Condition means no filter; any other value must be valid RowFilter syntax,
            // or setting it throws.
            dv.RowFilter = this.Condition;

            DataGrid1.DataSource = dv;
            DataGrid1.DataBind();
        }
    }
    public string Condition
    {
        get
        {
            if (ViewState["__Condition__"] == null)
                return string.Empty;
            return ViewState["__Condition__"].ToString();

        }
        set
        {
            ViewState["__Condition__"] = value;
        }
    }
    protected void DataGrid1_ItemCommand(object source, DataGridCommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "del":
                // CommandArgument must be a Guid string; the constructor throws otherwise.
                if (DataRepository.NewsProvider.Delete(new Guid(e.CommandArgument.ToString())))
                {
                    Alert("删除成功!");
                    // Steps back a page when the last row of a later page was deleted, so the grid
                    // is not left on an empty page.
                    if (DataGrid1.Items.Count == 1 && DataGrid1.CurrentPageIndex > 0)
                        DataGrid1.CurrentPageIndex--;
                    BindList();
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
        BindList();
    }
}
