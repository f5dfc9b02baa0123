/*
 * Shows the call history returned by ServiceSystem.GetCallHistory in a paged grid and turns each
 * row's status code into display text through GetCallStatus. The WhereClause property returns an
 * empty string in every case, and that text is passed to GetCallHistory unchanged.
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
using Zennelix.Business;
public class webmaster_service_callhistory : PageBase
{
    protected DataGrid DataGrid1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindList();
        }
    }
    private void BindList()
    {
        DataTable dtCallHistory = ServiceSystem.GetCallHistory(this.WhereClause);
        DataGrid1.DataSource = dtCallHistory.DefaultView;
        DataGrid1.DataBind();
    }
    private string WhereClause
    {
        get
        {
            return string.Empty;
        }
    }
    protected void DataGrid1_ItemCommand(object source, DataGridCommandEventArgs e)
    {
    }
    protected void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        // Each page change fetches the whole table again and then shows the requested page.
        DataGrid1.CurrentPageIndex = e.NewPageIndex;
        BindList();
    }

    public string GetCallStatus(object status,object cause)
    {
        // Convert.ToInt32 turns null into 0, which falls to the empty default. Codes other than 1
        // to 4 also give empty text.
        switch (Convert.ToInt32(status))
        {
            case 1:
                return "正在处理中...";
            case 2:
                return "呼叫成功";
            case 3:
                return "呼叫失败!失败的原因是:"+Web800.GetCallFailCause(cause.ToString());
            case 4:
                return "第一方接通";
            default:
                return string.Empty;
        }
    }
}
