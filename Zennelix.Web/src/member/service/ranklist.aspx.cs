/*
 * Shows the logged-in user's bids on services, paged, with helpers the markup calls per row. The
 * helpers describe the bid's state, its price details and whether a further-bid link is offered.
 * GetRankState and GetRankAction parse every value from text, so a null or badly formatted column
 * throws; GetRankPrice falls back to a no-bid message instead.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Pages;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Entities=Zennelix.Entities;
using System.Common;
using Business=Zennelix.Business;

public partial class member_service_ranklist : PageBase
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
        DataTable list = Business.ServiceSystem.GetServiceRank(LoginUser.UserID);
        // A null table and an empty table both show the no-data panel.
        if (list != null && list.Rows.Count > 0)
        {
            Pager1.DataSource = list.DefaultView;
            rankList.DataSource = Pager1.DataSource;
            rankList.DataBind();
            divHasData.Visible = true;
            divNoData.Visible = false;
        }
        else
        {
            divNoData.Visible = true;
            divHasData.Visible = false;
        }
    }

    public string GetRankState(object  maxPrice,object rankPrice, object rankState,object startTime,object endTime)
    {
        decimal max = decimal.Parse(maxPrice.ToString());
        decimal price = decimal.Parse(rankPrice.ToString());
        bool state = bool.Parse(rankState.ToString());
        DateTime start = DateTime.Parse(startTime.ToString());
        DateTime end = DateTime.Parse(endTime.ToString());

        // A bid below max is reported as failed before the state or end time are checked; price 90
        // with max 100 fails even when state is true.
        if (price < max)
        {
            return "出价较低，竞价失败";
        }

        if (state)
        {
            // Only a won bid can show as expired; end is compared with the server's local time.
            if (end < DateTime.Now)    // 已经结束
            {
                return "已过期";
            }
            return "竞价成功";
        }
        return "竞价中";
    }

    public string GetRankPrice(object price, object count,object rankPrice,object rankTime)
    {
        string result;
        if (price != null&&count!=null)
        {
            try
            {
                // Placeholders {2} and {3} come first in the text: the current bid and its time,
                // then the count and the top price, with prices in the current culture's currency
                // format.
                result = string.Format("本次出价:{2}<br/>出价时间:{3}<br/>出价次数:{0}次<br /> 最高出价:{1}", count.ToString(), decimal.Parse(price.ToString()).ToString("C"), decimal.Parse(rankPrice.ToString()).ToString("C"),rankTime.ToString());
            }
            catch
            {
                result = "暂无出价";
            }
        }
        else
        {
            return "暂无出价";
        }
        return result;
    }
    public string GetRankAction(object rankPrice, object rankMaxPrice, object maxPrice, object rankState, object serviceId,object categoryId)
    {
        decimal myPrice = decimal.Parse(rankPrice.ToString());
        decimal rankMax = decimal.Parse(rankMaxPrice.ToString());
        decimal max = decimal.Parse(maxPrice.ToString());
        bool state = bool.Parse(rankState.ToString());

        // No link once the bid has won or when this bid is below rankMax. A link raising to max
        // plus 10 appears only when this bid reaches rankMax but is still below max: myPrice 100,
        // rankMax 100, max 120 gives amount=130.
        if (state)  // 竞价成功
        {
            return "";
        }

        if (myPrice < rankMax)  // 不是最大值，不能继续竞拍
        {
            return "";
        }

        if (myPrice < max)
        {
            return string.Format("<a href=\"wyjj.aspx?ServiceID={0}&amount={1}&categoryId={2}\">继续出价</a>", serviceId.ToString(), Convert.ToString(max + ((decimal)10)), categoryId.ToString());
        }
        return string.Empty;
    }

    protected void Pager1_PageChanged(object src, System.Controls.PageChangedEventArgs e)
    {
        Pager1.CurrentPageIndex = e.NewPageIndex;
        BindList();
    }
}
