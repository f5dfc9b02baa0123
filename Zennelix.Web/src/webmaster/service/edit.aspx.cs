/*
 * Edits a service listing named by the ServiceID query value. On first load it fills the two-level
 * category lists and the form. On save it reloads the row, may replace its image through
 * UploadImage, copies the form fields back and updates the row. The small-class list depends on
 * the big-class selection, so it is rebound whenever that selection changes.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using Zennelix.Entities;
using Zennelix.Data;
using System.Web.Pages;
using Zennelix.Business;
using System.Common;
using System.IO;
using Zennelix;

public partial class webmaster_service_edit : PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            // The form must post as multipart/form-data for FileUpload1 to carry the file.
            this.Form.Attributes["enctype"] = "multipart/form-data";
            BindCategory(dplBigClass, 0);

            // The small-class list is filled for whichever big class DataBind left selected, and
            // is skipped when no big class exists.
            if (!string.IsNullOrEmpty(dplBigClass.SelectedValue))
                BindCategory(dplSmallClass, int.Parse(dplBigClass.SelectedValue));
            BindPage();
        }
    }

    private void BindPage()
    {
        int serviceId = ServiceID;
        // ServiceID is 0 for a missing or non-numeric query value, and Response.End stops the page
        // here.
        if (serviceId == 0)
        {
            Response.Write("非法访问");
            Response.End();
        }
        Service service = DataRepository.ServiceProvider.GetByServiceID(serviceId);
        if (service != null)
        {
            ServiceCategory category = DataRepository.ServiceCategoryProvider.GetByCategoryID(service.CategoryID);

            // A missing category, or ids not among the bound items, throws here; the catch keeps
            // the default selections and the form is still filled.
            try
            {
                dplBigClass.SelectedValue = category.ParentID.ToString();
                BindCategory(dplSmallClass, category.ParentID);
                dplSmallClass.SelectedValue = category.CategoryID.ToString();
            }
            catch
            { }

            this.tbTitle.Text = service.Title;
            this.tbPrice.Text = service.Price.ToString();
            this.tbPhoneNumber.Text = service.PhoneNumber;


            this.tbDescription.Text = service.Description;
            this.imgService.ImageUrl = service.ServiceImage;
        }
        else
        {
            Response.Write("非法访问");
            Response.End();
        }
    }

    private void BindCategory(DropDownList dplCategory, int parentId)
    {
        TList<ServiceCategory> cs = ServiceSystem.GetCategoryByParentID(parentId);
        dplCategory.DataSource = cs;
        dplCategory.DataTextField = "CategoryName";
        dplCategory.DataValueField = "CategoryID";
        dplCategory.DataBind();
    }

    protected void dplBigClass_SelectedIndexChanged(object sender, EventArgs e)
    {
        BindCategory(dplSmallClass, int.Parse(dplBigClass.SelectedValue));
    }

    protected void Button3_Click(object sender, EventArgs e)
    {
        Service service = DataRepository.ServiceProvider.GetByServiceID(ServiceID);
        if (!string.IsNullOrEmpty(FileUpload1.FileName))
        {
            // A new image is saved only when a file was chosen and the posted IsUpload field reads
            // "true" in any letter case; otherwise the stored image path is kept.
            if (Request.Form["IsUpload"].ToString().ToLower() == "true")
            {
                // 重新上传 
                ResultData rd = this.UploadImage(FileUpload1);
                if (rd.IsSuccess)
                {
                    service.ServiceImage = rd.ReturnValue.ToString();
                }
                else
                {
                    this.Alert(rd.Message);
                    // Returning here leaves the row unsaved, so none of the other edited fields
                    // are written.
                    return;
                }
            }
        }
        if (!string.IsNullOrEmpty(dplSmallClass.SelectedValue))
        {
            service.CategoryID = int.Parse(dplSmallClass.SelectedValue);
        }
        service.Title = this.tbTitle.Text;
        service.Description = tbDescription.Text;
        service.PhoneNumber = this.tbPhoneNumber.Text;
        // decimal.Parse throws on an empty or malformed price, so nothing is saved.
        service.Price = decimal.Parse(this.tbPrice.Text);

        if (DataRepository.ServiceProvider.Update(service))
        {
            this.AlertAndRedirect("操作成功", "list.aspx");
        }
        else
        {
            this.Alert("操作失败");
        }
    }

    protected void Canel_Click(object sender, EventArgs e)
    {
        Response.Redirect("list.aspx");
    }

    /// <summary>
    /// Returns 0 instead of throwing for a missing or non-numeric value; BindPage treats 0 as an
    /// invalid request.
    /// </summary>
    public int ServiceID
    {
        get
        {
            if (!string.IsNullOrEmpty(Request.QueryString["ServiceID"]))
            {
                try
                {
                    return int.Parse(Request.QueryString["ServiceID"]);
                }
                catch
                {

                }
            }
            return 0;
        }
    }

    #region 上传图片保存
    /// <summary>
    /// 保存图片
    /// </summary>
    private ResultData UploadImage(FileUpload fileUpload)
    {
        ResultData result = new ResultData();
        string dirVP = "~/FileUpload/Images/";
        string dirPath = Server.MapPath(dirVP);
        string extension = Path.GetExtension(fileUpload.FileName);
        if (!member_service_release.IsImageExtension(extension))
        {
            return new ResultData(false, "只能上传图片文件!");
        }
        // The current time to the second, plus RndString(5) and the uploaded extension, so uploads
        // within the same second differ only by the random part.
        string newFileName = DateTime.Now.ToString("yyyyMMddHHmmss") + StringUtils.RndString(5) + extension;
        try
        {
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }
            fileUpload.SaveAs(dirPath
               + (dirPath.EndsWith("/") ? "" : "/") + newFileName);
            result.IsSuccess = true;
            // The virtual path is returned so it can be stored as ServiceImage and used as an
            // image URL, as BindPage does.
            result.ReturnValue = dirVP + newFileName;
        }
        catch (Exception ex)
        {
            // A failure creating the folder or saving the file becomes an unsuccessful result
            // carrying the exception message, which Button3_Click shows as an alert.
            result = new ResultData(false, ex.Message);
        }

        return result;
    }
    #endregion
}
