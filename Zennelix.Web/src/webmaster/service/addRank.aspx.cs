/*
 * Adds or edits a ServiceRankCategory, a priced rank entry with a start and end time. The
 * ServiceRankCategoryID query value picks the mode: if it is zero, missing or unparsable, the page
 * adds; if it is nonzero and the row exists, the page edits. In edit mode, BindPage fills the form
 * and relabels the heading and button. Button3_Click repeats the lookup itself, so a row deleted
 * after the form loaded turns the save into an insert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Zennelix.Entities;
using Zennelix.Data;

public partial class webmaster_service_addrank : System.Web.Pages.PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindPage();
        }
    }

    private void BindPage()
    {
        int serviceRankCategoryID = this.ServiceRankCategoryID;
        if (serviceRankCategoryID != 0)
        {
            ServiceRankCategory src = DataRepository.ServiceRankCategoryProvider.GetByServiceRankCategoryID(serviceRankCategoryID);
            if (src != null)
            {
                tbCategoryName.Text = src.CategoryName;
                tbPrice.Text = src.Price.ToString();
                tbDescription.Text = src.Description;
                tbRank.Text = src.Rank.ToString();
                // Dates show as yyyy-MM-dd so that the edit branch of Button3_Click can read them
                // back with DateTime.TryParse.
                tbStartTime.Text = src.StartTime.ToString("yyyy-MM-dd");
                tbEndTime.Text = src.EndTime.ToString("yyyy-MM-dd");
                this.Label1.Text = "修改竞价排名";
                Button3.Text = "保存";
            }
        }
    }

    protected void Button3_Click(object sender, EventArgs e)
    {
        ServiceRankCategory s = new ServiceRankCategory();
        int id = this.ServiceRankCategoryID;
        bool update = false;
        if (id != 0)
        {
            s = DataRepository.ServiceRankCategoryProvider.GetByServiceRankCategoryID(id);
            if (s != null)
            {
                update = true;
            }
            else
            {
                s = new ServiceRankCategory();
            }
        }

        if (!update) {
            // Only new entries are checked for a duplicate rank; for example, with rank 3 already
            // stored, adding rank 3 is refused with an alert. The rank is parsed before it goes
            // into the Find filter, so a non-numeric value throws here.
            TList<ServiceRankCategory> srl = DataRepository.ServiceRankCategoryProvider.Find("Rank=" + int.Parse(this.tbRank.Text));
            if (srl.Count > 0)
            {
                this.Alert("已经存在排名为" + this.tbRank.Text + "的竞价排名");
                return;
            }
        }

        s.CategoryName = tbCategoryName.Text;
        s.Price = decimal.Parse(tbPrice.Text);
        s.Rank = int.Parse(tbRank.Text);
        s.Description = tbDescription.Text;
        if (!update)
        {
            // A new entry runs for one month from now; AddMonths clamps to the last day of a
            // shorter month.
            s.CreateDateTime = System.DateTime.Now;
            s.StartTime = System.DateTime.Now;
            s.EndTime = System.DateTime.Now.AddMonths(1);
        }
        else
        {
            DateTime shown;
            // When editing, a date box that fails to parse keeps the stored value instead of
            // failing the save.
            if (DateTime.TryParse(tbStartTime.Text, out shown)) s.StartTime = shown;
            if (DateTime.TryParse(tbEndTime.Text, out shown)) s.EndTime = shown;
        }


        if (!update)
        {
            if (DataRepository.ServiceRankCategoryProvider.Insert(s))
            {
                AlertAndRedirect("添加成功!", "rank.aspx");
            }
            else
            {
                Alert("添加失败!");
            }
        }
        else
        {
            if (DataRepository.ServiceRankCategoryProvider.Update(s))
            {
                AlertAndRedirect("保存成功!", "rank.aspx");
            }
            else
            {
                Alert("保存失败!");
            }
        }
    }

    private int ServiceRankCategoryID
    {
        get
        {
            try
            {
                // A missing or non-numeric value becomes 0, which both callers treat as add mode.
                return int.Parse(Request.QueryString["ServiceRankCategoryID"]);
            }
            catch { }
            return 0;
        }
    }
    protected void Canel_Click(object sender, EventArgs e)
    {
        Response.Redirect("rank.aspx");
    }
}
