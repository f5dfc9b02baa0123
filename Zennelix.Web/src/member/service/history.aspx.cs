/*
 * Shows the signed-in user's call history as a paged list. Page_Load binds the list once on first
 * load, and each pager click sets the new page index before binding the same query again.
 * GetMinutes and GetCallStatus are public so that the Repeater's item template can call them to
 * format each row.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Business;

public class member_service_history : System.Web.Pages.PageBase
{
    protected UserControl_MenuControl MenuControl1;
    protected UserControl_WecomeControl WecomeControl1;
    protected HtmlGenericControl divHasData;
    protected Repeater serviceList;
    protected System.Controls.Pager Pager1;

    private void BindList()
    {
        // The query runs again on every bind, so each page change reads the call history fresh for
        // LoginUser.UserID.
        DataTable dt = ServiceSystem.GetCallHistory(LoginUser.UserID);
        Pager1.DataSource = dt.DefaultView;
        // The repeater reads its source back from Pager1 rather than from the view directly, so it
        // binds whatever the pager exposes.
        serviceList.DataSource = Pager1.DataSource;
        serviceList.DataBind();
    }

    public int GetMinutes(object startTime, object endTime)
    {
        // A call with no end time counts as 0 minutes. Any started call is charged by the started
        // minute, rounding up: 61 seconds gives 2, and 120 seconds gives 2.
        if (endTime == DBNull.Value)
            return 0;
        DateTime st = DateTime.Parse(startTime.ToString());
        DateTime et = DateTime.Parse(endTime.ToString());

        TimeSpan ts = et - st;

        return Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(ts.TotalSeconds) / 60));
    }

    public string GetCallStatus(object status, object cause)
    {
        int stat = Convert.ToInt32(status);

        // Codes 1 to 4 map to display text. Any other code gives an empty string. Only code 3 uses
        // cause, so cause can be null for the other codes.
        switch (stat)
        {
            case 1:
                return "正在处理中...";
            case 2:
                return "呼叫成功";
            case 3:
                return "呼叫失败!失败的原因是:" + Web800.GetCallFailCause(cause.ToString());
            case 4:
                return "第一方接通";
            default:
                return string.Empty;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindList();
        }
    }

    protected void Pager1_PageChanged(object src, System.Controls.PageChangedEventArgs e)
    {
        // The index must be set before BindList so that the rebind shows the requested page.
        Pager1.CurrentPageIndex = e.NewPageIndex;
        BindList();
    }
}
