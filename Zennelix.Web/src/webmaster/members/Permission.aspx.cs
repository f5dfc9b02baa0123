/*
 * Page whose Page_Load is empty, so only its markup and the behaviour inherited from PageBase
 * apply.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Zennelix.Entities;

public partial class webmaster_members_permission : System.Web.Pages.PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
