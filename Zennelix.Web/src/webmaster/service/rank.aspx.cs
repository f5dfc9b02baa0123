/*
 * Lists every service rank category in a grid with row commands that delete a category or flip its
 * State flag. Each command carries the category ID as its argument, and the grid is rebound only
 * after a change succeeds.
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

public partial class webmaster_service_rank : PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            this.BindList();
        }
    }

    private void BindList()
    {
        TList<ServiceRankCategory> srcDatas = DataRepository.ServiceRankCategoryProvider.GetAll();
        DataGrid1.DataSource = srcDatas;
        DataGrid1.DataBind();


    }

    protected void DataGrid1_ItemCommand(object source, DataGridCommandEventArgs e)
    {
        // The argument is parsed before the switch, so every command sent to this grid must carry
        // an integer ID.
        int rankId = int.Parse(e.CommandArgument.ToString());
        switch (e.CommandName)
        {
            case "del":
                if (DataRepository.ServiceRankCategoryProvider.Delete(rankId))
                {
                    this.Alert("删除成功");
                    // Deleting the only row on a later page steps back one page, so the rebind
                    // does not ask for a page that no longer exists.
                    if (DataGrid1.Items.Count == 1 && DataGrid1.CurrentPageIndex > 0)
                        DataGrid1.CurrentPageIndex--;
                    this.BindList();
                }
                break;
            case "changestate":
                ServiceRankCategory rankCat = DataRepository.ServiceRankCategoryProvider.GetByServiceRankCategoryID(rankId);
                // State is inverted on the loaded entity and only reaches storage through the
                // Update call below.
                rankCat.State = !rankCat.State;
                if (DataRepository.ServiceRankCategoryProvider.Update(rankCat))
                {
                    Alert("操作成功!");
                    BindList();
                }
                break;
        }
    }

    protected void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        DataGrid1.CurrentPageIndex = e.NewPageIndex;
        this.BindList();
    }
}
