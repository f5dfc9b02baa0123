/*
 * Shows all bills, or one user's bills when the query string has a numeric UserID, in DataGrid1,
 * together with charge and payment totals. BindList reloads the whole table on the first load and
 * on each grid page change. The totals are summed over every row returned, not only the rows on
 * the shown page.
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

public partial class webmaster_bill : PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            BindList();
        }
    }

    private void BindList()
    {
        DataTable dtBill = UserSystem.GetBill(WhereClause);
        DataGrid1.DataSource = dtBill.DefaultView;
        DataGrid1.DataBind();
        decimal consumeCount = 0, chargeCount = 0;
        for (int i = 0; i < dtBill.Rows.Count; i++)
        {
            DataRow row = dtBill.Rows[i];
            // Type 1 counts as a charge and every other type as a payment; the unboxing cast needs
            // the column to hold Int32 values, or it throws.
            if ((int)row["Type"] == 1)
            {
                chargeCount += decimal.Parse(row["Amount"].ToString());
            }
            else
            {
                consumeCount += decimal.Parse(row["Amount"].ToString());
            }
        }
        lbChargeCount.Text = chargeCount.ToString("C");
        lbPaymentCount.Text = consumeCount.ToString("C");
    }

    private string WhereClause
    {
        get
        {
            int userId;
            // Because TryParse is used, a missing or non-numeric UserID gives an empty clause
            // instead of an error, and that empty clause is passed to GetBill.
            if (int.TryParse(Request.QueryString["UserID"], out userId))
            {
                return "Bill.UserID=" + userId;
            }
            else
            {
                return string.Empty;
            }
        }
    }


    protected void DataGrid1_ItemCommand(object source, DataGridCommandEventArgs e)
    {

    }

    protected void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        DataGrid1.CurrentPageIndex = e.NewPageIndex;
        this.BindList();
    }

}
