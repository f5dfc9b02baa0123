/*
 * Lists the signed-in member's bills, with an optional creation-date range. Page_Load registers
 * the calendar scripts and style on every request and wires both date boxes to showCalendar. The
 * bill list is loaded on the first request, on search and on each page change. The date filter is
 * kept in view state so it survives paging postbacks. It is applied as a DataView RowFilter over
 * the member's full bill table, and Pager1 supplies the rows that BillList binds.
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
using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Business;

public partial class member_consume : PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.AddScript("~/script/calendarSel.js");
        this.AddScript("~/script/calendar-cn.js");
        this.AddScript("~/script/calendar.js");
        this.AddStyle("~/style/calendar-winter.css");

        // ClientID gives the rendered id of the text box inside its naming containers, so the
        // script finds the right element.
        this.tbStartTime.Attributes["onclick"] = "return showCalendar('" + this.tbStartTime.ClientID + "', 'y-mm-dd');";
        this.tbEndTime.Attributes["onclick"] = "return showCalendar('" + this.tbEndTime.ClientID + "', 'y-mm-dd');";
        if (!this.IsPostBack)
        {
            BindList();
        }
    }

    private void BindList()
    {
        // The query is always limited to the current user; the date range is applied afterwards,
        // in memory, through the view's RowFilter.
        DataTable dt = UserSystem.GetBill(string.Format("Bill.UserID={0}", this.LoginUser.UserID));
        DataView dv = dt.DefaultView;
        dv.RowFilter = WhereClause;
        Pager1.DataSource = dv;
        // BillList binds to Pager1.DataSource rather than to dv, so the pager decides which rows
        // reach the list.
        BillList.DataSource = Pager1.DataSource;
        BillList.DataBind();
    }
    protected void Button1_Click(object sender, System.EventArgs e)
    {
        // Both dates give "CreateTime >= 'start' and CreateTime <= 'end'", and "and" is only added
        // when a start part exists; two empty boxes give an empty string, which clears the filter.
        string where = string.Empty;
        if (this.tbStartTime.Text.Trim() != string.Empty)
            where += string.Format("CreateTime >= '{0}'", tbStartTime.Text.Trim());
        if (!string.IsNullOrEmpty(this.tbEndTime.Text))
        {
            if (!string.IsNullOrEmpty(where))
                where += " and ";
            where += string.Format("CreateTime <= '{0}'", tbEndTime.Text.Trim());
        }
        WhereClause = where;

        BindList();
    }

    public string WhereClause
    {
        get
        {
            if (this.ViewState["__WhereClause__"] != null)
                return this.ViewState["__WhereClause__"].ToString();
            return string.Empty;
        }
        set
        {
            this.ViewState["__WhereClause__"] = value;
        }
    }

    /// <summary>
    /// For the charge type, the state parsed as a byte is matched against ChargeState Processing
    /// and Success, and any other value counts as failed; for every other type, only the state text
    /// "1" counts as success.
    /// </summary>
    public string GetBillingState(object type, object state)
    {
        if (type.ToString() == "充值")
        {
            switch (byte.Parse(state.ToString()))
            {
                case (byte)System.Common.ChargeState.Processing:
                    return "处理中";
                case (byte)System.Common.ChargeState.Success:
                    return "充值成功";
                default:
                    return "充值失败";
            }
        }
        else
        {
            if (state.ToString().Equals("1"))
                return "支付成功";
            return "支付失败";
        }
    }

    protected void Pager1_PageChanged(object src, System.Controls.PageChangedEventArgs e)
    {
        Pager1.CurrentPageIndex = e.NewPageIndex;
        BindList();
    }
}
