/*
 * Manages bid-ranking entries. A drop-down of rank categories that are active at bind time filters
 * a grid of entries, and a categoryId query value can preselect one. The "ranksuccess" row command
 * confirms a winning bid: it marks the entry successful for one month and turns its prepaid
 * payment into a final one. It then refunds every payment in the same category that is still
 * prepaid and active. ItemDataBound sets each row's button text and enabled state from the row's
 * state, prices and end time. BindList always reloads every entry and filters it in memory through
 * a DataView RowFilter.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Zennelix.Business;
using Zennelix.Entities;
using Zennelix.Data;

public class webmaster_service_ranklist : System.Web.Pages.PageBase
{
    protected DropDownList dplCategory;
    protected DataGrid DataGrid1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            this.BindCategory();
            // The if covers only the try block; BindList below runs whether or not categoryId is
            // given.
            if (!string.IsNullOrEmpty(Request.QueryString["categoryId"]))
                try
                {
                    // A value missing from the list makes the SelectedValue setter throw; the
                    // empty catch keeps the first, empty-valued item selected, which shows every
                    // entry.
                    this.dplCategory.SelectedValue = Request.QueryString["categoryId"];
                }
                catch { }
                this.BindList();
        }
    }

    private void BindList()
    {
        DataTable dt = ServiceSystem.GetServiceRank(string.Empty);
        DataView view = dt.DefaultView;
        view.RowFilter = this.Filter;
        this.DataGrid1.DataSource = view;
        this.DataGrid1.DataBind();
    }

    private void BindCategory()
    {
        // The condition is SQL text using the database's getdate(), so only categories enabled and
        // inside their start and end times at the moment of binding appear.
        DataTable dt = ServiceSystem.GetServiceRankCategory("ServiceRankCategory.State = 1 and ServiceRankCategory.StartTime<=getdate() and ServiceRankCategory.EndTime >= getdate()");
        this.dplCategory.DataSource = dt.DefaultView;
        this.dplCategory.DataTextField = dt.Columns["CategoryName"].ToString();
        this.dplCategory.DataValueField = dt.Columns["ServiceRankCategoryID"].ToString();
        this.dplCategory.DataBind();
        // The empty-valued first item makes ServiceRankCategoryID return 0, so Filter is empty and
        // every category's entries show.
        this.dplCategory.Items.Insert(0, new ListItem("全部", ""));
    }

    protected void DataGrid1_ItemCommand(object source, DataGridCommandEventArgs e)
    {
        int rankID = int.Parse(e.CommandArgument.ToString());
        switch (e.CommandName)
        {
            // The argument is the ServiceRankID. A missing entry, or an entry without a prepaid
            // payment, ends in the failure alert with nothing written.
            case "ranksuccess":   //竞价成功
                ServiceRank rank = DataRepository.ServiceRankProvider.GetByServiceRankID(rankID);
                if (rank != null)
                {
                    rank.State = true;
                    rank.EndTime = DateTime.Now.AddMonths(1);
                    // The payment is looked up by the entry's ID used as its order ID, the same
                    // link the refund query below relies on.
                    PaymentHistory payment = UserSystem.GetPaymentHistoryByOrderId(rank.ServiceRankID.ToString());
                    if (payment != null && payment.IsPrepay)
                    {
                        payment.IsPrepay = false;
                        payment.Remark = "竞价排名正式付款";
                        payment.PaymentTime = DateTime.Now;
                        User user = DataRepository.UserProvider.GetByUserID(payment.UserID);
                        if (DataRepository.PaymentHistoryProvider.Update(payment))
                        {
                            // The entry is written only after its payment update succeeds.
                            DataRepository.ServiceRankProvider.Update(rank);

                            int totalCount;
                            // The winning payment was already saved with IsPrepay false, so this
                            // query no longer matches it and only the losing bidders' prepaid,
                            // active payments come back. Page 0 with size int.MaxValue fetches
                            // them all in one call.
                            TList<PaymentHistory> lsPayment = DataRepository.PaymentHistoryProvider.GetPaged("OrderID in (select ServiceRankID from ServiceRank where ServiceRankCategoryID = " +
                                rank.ServiceRankCategoryID + ") and IsPrepay = 1 and State = 1", string.Empty, 0, int.MaxValue, out totalCount);
                            foreach (PaymentHistory rankPay in lsPayment)
                            {
                                // Each refund passes the negated amount; a payment of 200 is sent
                                // as -200. Only a successful refund sets State false, and the
                                // query requires State = 1, so running the command again does not
                                // refund that payment twice.
                                if (UserSystem.Payment(System.Common.PaymentType.RankTake, rankPay.UserID, 0 - rankPay.Amount, false, "竞价失败退款", rankPay.OrderID).IsSuccess)
                                {
                                    rankPay.State = false;
                                    DataRepository.PaymentHistoryProvider.Update(rankPay);
                                }
                            }

                            this.BindList();
                            this.Alert("操作成功");
                        }
                        else
                            this.Alert("操作失败");
                    }
                    else
                        this.Alert("操作失败");
                }
                else
                    this.Alert("操作失败");
                break;
        }
    }



    protected void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        this.DataGrid1.CurrentPageIndex = e.NewPageIndex;
        this.BindList();
    }
    protected void DataGrid1_ItemDataBound(object sender, DataGridItemEventArgs e)
    {
        LinkButton btnRank = e.Item.FindControl("btnRank") as LinkButton;
        DataRowView row = e.Item.DataItem as DataRowView;
        if (btnRank != null && row != null)
        {
            // A RankState that converts to 0 means the entry has not yet been confirmed.
            string SysEndResult = Convert.ToInt32(row["RankState"]).ToString();
            if (SysEndResult == "0")
            {
                // An unconfirmed entry keeps an active button only when its price equals the row's
                // MaxPrice. A boolean column's text is "False". Any lower bid gets a disabled
                // button.
                if (decimal.Parse(row["MaxPrice"].ToString()) == decimal.Parse(row["RankPrice"].ToString()) && row["RankState"].ToString() == "False")
                    btnRank.Text = "成交";
                else
                {
                    btnRank.Text = "出价较低，竞价失败";
                    btnRank.Enabled = false;
                }
            }
            else
            {
                // Confirmed entries are always disabled; the text depends only on whether EndTime
                // is still ahead of the current time.
                if (DateTime.Parse(row["EndTime"].ToString()) > DateTime.Now)
                {
                    btnRank.Text = "竞价成功";
                    btnRank.Enabled = false;
                }
                else
                {
                    btnRank.Text = "竞价过期";
                    btnRank.Enabled = false;
                }
            }
        }
    }

    protected void dplCategory_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.DataGrid1.CurrentPageIndex = 0;
        BindList();
    }

    public string Filter
    {
        get
        {
            // A value of 0, coming from the empty first item, means no filter.
            if (this.ServiceRankCategoryID == 0)
                return string.Empty;
            return "ServiceRankCategoryID=" + this.ServiceRankCategoryID.ToString();
        }
    }

    public int ServiceRankCategoryID
    {
        get
        {
            if (!string.IsNullOrEmpty(this.dplCategory.SelectedValue))
                return int.Parse(this.dplCategory.SelectedValue);
            return 0;
        }
    }
}
