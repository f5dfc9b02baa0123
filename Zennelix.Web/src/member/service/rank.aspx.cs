/*
 * Lists service rank categories, paged by the shared Pager, with each row's bid count and highest
 * bid formatted by GetRankPrice for the markup.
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

public class member_service_rank : System.Web.Pages.PageBase
{
    protected UserControl_MenuControl MenuControl1;
    protected UserControl_WecomeControl WecomeControl1;
    protected Repeater rankCategoryList;
    protected System.Controls.Pager Pager1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if(!this.IsPostBack)
        {
            this.BindList();
        }
    }

    private void BindList()
    {
        // The condition text is passed to GetServiceRankCategory as is; it keeps only categories
        // where no ServiceRank row for that category has State 1.
        DataTable dt = ServiceSystem.GetServiceRankCategory("(select count(*) from ServiceRank ServiceRank2 where ServiceRank2.ServiceRankCategoryID = ServiceRankCategory.ServiceRankCategoryID and ServiceRank2.State = 1) = 0");
        this.Pager1.DataSource = dt.DefaultView;
        this.rankCategoryList.DataSource = this.Pager1.DataSource;
        this.rankCategoryList.DataBind();
    }

    protected void Pager1_PageChanged(Object src, System.Controls.PageChangedEventArgs e)
    {
        this.Pager1.CurrentPageIndex = e.NewPageIndex;
        this.BindList();
    }

    public string GetRankPrice(object price, object count)
    {
        string result;
        try
        {
            // Any failure, such as a null count or a non-numeric price, yields the no-bid text;
            // "C" uses the current culture's currency symbol.
            result = string.Format(" 出价次数:{0}次<br /> 最高出价:{1}", count.ToString(), decimal.Parse(price.ToString()).ToString("C"));
        }
        catch
        {
            return "暂无出价";
        }
       
        return result;
    }
}
