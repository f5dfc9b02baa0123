/*
 * Shows the logged-in user's services in a paged repeater and lets the user toggle a service's
 * state or delete it. Every command first re-reads the user's services to confirm the id belongs
 * to them. Each successful change rebinds the list, so the pager and repeater reflect the new
 * data.
 */
using System;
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

public partial class member_service_list : PageBase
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
        TList<Service> userServices = ServiceSystem.GetServices(LoginUser.UserID);
        if (userServices.Count == 0)
        {
            divNoData.Visible = true;
            divHasData.Visible = false;
        }
        else
        {
            divNoData.Visible = false;
            divHasData.Visible = true;
            // Assigning and then reading Pager1.DataSource turns the full list into the current
            // page and records the page count the pager renders.
            Pager1.DataSource = userServices;
            serviceList.DataSource = Pager1.DataSource;
            serviceList.DataBind();
        }
    }

    protected void Pager1_PageChanged(object src, System.Controls.PageChangedEventArgs e)
    {
        // The new index must be stored before BindList, because the pager reads it while paging
        // the data.
        Pager1.CurrentPageIndex = e.NewPageIndex;
        BindList();
    }

    private bool IsOwnService(int serviceId)
    {
        foreach (Service s in ServiceSystem.GetServices(LoginUser.UserID))
        {
            if (s.ServiceID == serviceId)
                return true;
        }
        return false;
    }
    protected void serviceList_OnItemCommand(object sender, RepeaterCommandEventArgs e)
    {
        // CommandArgument must be an integer service id; anything else throws before the ownership
        // check.
        int serviceId = int.Parse(e.CommandArgument.ToString());
        if (!IsOwnService(serviceId))
        {
            Alert("操作失败");
            return;
        }
        switch (e.CommandName)
        {
            case "changestate":
                Service service = DataRepository.ServiceProvider.GetByServiceID(serviceId);
                // Toggles the state: 2 becomes 1, and any other value, including 1, becomes 2.
                service.State = (byte)(service.State == 2 ? 1 : 2);
                if (DataRepository.ServiceProvider.Update(service))
                {
                    Alert("操作成功!");
                    BindList();
                }
                else
                {
                    Alert("操作失败");
                }
                break;
            case "delete":
                if (DataRepository.ServiceProvider.Delete(serviceId))
                {
                    Alert("操作成功!");
                    BindList();
                }
                else
                {
                    Alert("操作失败");
                }
                break;
        }
    }
}
