/*
 * Lets a logged-in member publish a new service or edit one of their own, identified by the
 * ServiceID query value. On first load it sends members with incomplete profiles to the profile
 * page. Otherwise it binds the two-level category lists and, when editing, fills the form from the
 * stored service. On save it stores any uploaded image under ~/FileUpload/Images/ and validates
 * the price. It then updates or inserts the service, which is put into the Checking state.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Drawing.Imaging;

using Zennelix.Entities;
using Zennelix.Business;
using Zennelix.Data;
using System.Common;

public class member_service_release : System.Web.Pages.PageBase
{
    protected UserControl_MenuControl MenuControl1;
    protected UserControl_WecomeControl WecomeControl1;
    protected DropDownList dplBigClass;
    protected DropDownList dplSmallClass;
    protected TextBox tbTitle;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected TextBox tbDescription;
    protected RequiredFieldValidator RequiredFieldValidator3;
    protected FileUpload FileUpload1;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected CustomValidator CustomValidator1;
    protected TextBox tbPhoneNumber;
    protected RequiredFieldValidator RequiredFieldValidator4;
    protected TextBox tbPrice;
    protected RequiredFieldValidator RequiredFieldValidator5;
    protected Button tbSave;

    /// <summary>
    /// Yields 0 when the query value is missing or not an integer, so 0 means "create new"
    /// throughout the page.
    /// </summary>
    private int ServiceID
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

    /// <summary>
    /// Fills the given list with the children of parentId; a parentId of 0 yields the top-level
    /// categories shown in dplBigClass.
    /// </summary>
    private void BindCategory(DropDownList dplCategory, int parentId)
    {
        TList<ServiceCategory> smallClass = ServiceSystem.GetCategoryByParentID(parentId);

        dplCategory.DataSource = smallClass;
        dplCategory.DataTextField = "CategoryName";
        dplCategory.DataValueField = "CategoryID";
        dplCategory.DataBind();
    }

    /// <summary>
    /// Expects dplBigClass to be bound already, because it selects the stored service's parent
    /// category in it before rebinding dplSmallClass.
    /// </summary>
    private void BindPage()
    {
        Service service = DataRepository.ServiceProvider.GetByServiceID(ServiceID);

        if (service == null)
        {
            if (!string.IsNullOrEmpty(dplBigClass.SelectedValue))
            {
                BindCategory(dplSmallClass, int.Parse(this.dplBigClass.SelectedValue));
            }
        }
        else
        {
            tbTitle.Text = service.Title;
            tbDescription.Text = service.Description;
            tbPhoneNumber.Text = service.PhoneNumber;
            tbPrice.Text = service.Price.ToString();

            // An existing service may already have an image, so the file field is not required on
            // edit.
            RequiredFieldValidator1.Visible = false;

            ServiceCategory category = DataRepository.ServiceCategoryProvider.GetByCategoryID(service.CategoryID);

            if (category != null)
            {
                try
                {
                    // If the parent ID is not among the listed top-level categories, the exception
                    // is swallowed and the list keeps its current selection.
                    this.dplBigClass.SelectedValue = category.ParentID.ToString();
                }
                catch
                {

                }
            }

            // The small list must be rebound for the chosen parent before the service's own
            // category can be selected in it.
            BindCategory(dplSmallClass, int.Parse(this.dplBigClass.SelectedValue));
            this.dplSmallClass.SelectedValue = service.CategoryID.ToString();
        }
    }

    private void RegisterScript()
    {
        this.FileUpload1.Attributes.Add("onchange", "fileUpload(this);");
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included, before the first-load branch.
        RegisterScript();

        if (!IsPostBack)
        {
            ResultData rd = new ResultData();
            bool result = UserSystem.CheckUserData(LoginUser.UserID, out rd);

            if (!result)
            {
                // The current page's app-relative path is passed as ReturnUrl.
                AlertAndRedirect("您的资料填写不完整!", string.Format("~/member/info/basic.aspx?ReturnUrl={0}", Server.UrlPathEncode(Request.AppRelativeCurrentExecutionFilePath)));

                return;
            }

            BindCategory(dplBigClass, 0);

            // New services just show the subcategories of the first top-level category; edits
            // restore the saved choices.
            if (ServiceID == 0)
            {
                if (!string.IsNullOrEmpty(dplBigClass.SelectedValue))
                {
                    BindCategory(dplSmallClass, int.Parse(this.dplBigClass.SelectedValue));
                }
            }
            else
            {
                BindPage();
            }
        }
    }

    protected void dplBigClass_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Rebinds the subcategories whenever the top-level choice changes.
        BindCategory(dplSmallClass, int.Parse(dplBigClass.SelectedValue));
    }

    /// <summary>
    /// GDI+ decoders list patterns such as "*.BMP;*.DIB;*.RLE". Each pattern is reduced to ".BMP"
    /// by Path.GetExtension and compared case-insensitively, so ".bmp" matches.
    /// </summary>
    public static bool IsImageExtension(string extension)
    {
        if (string.IsNullOrEmpty(extension))
        {
            return true;
        }

        foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageDecoders())
        {
            foreach (string pattern in codec.FilenameExtension.Split(';'))
            {
                if (string.Equals(Path.GetExtension(pattern.Trim()), extension, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
        }

        return false;
    }

    private ResultData UploadImage(FileUpload fileUpload)
    {
        ResultData result = new ResultData();
        string dirPath = "~/FileUpload/Images/";        
        string extension = Path.GetExtension(fileUpload.FileName);

        if (!IsImageExtension(extension))
        {
            return new ResultData(false, "只能上传图片文件!");
        }

        // The name is the current time as yyyyMMddHHmmss, followed by StringUtils.RndString(5) and
        // the original extension.
        string fileName = DateTime.Now.ToString("yyyyMMddHHmmss") + StringUtils.RndString(5) + extension;
        string destination = Server.MapPath(dirPath);

        try
        {
            if (!Directory.Exists(destination))
            {
                Directory.CreateDirectory(destination);
            }
                       
            // A "/" is inserted only when the mapped directory does not already end with one.
            fileUpload.SaveAs(string.Format("{0}{1}{2}", destination, destination.EndsWith("/") ? "" : "/", fileName));
            result.IsSuccess = true;
            // This stores the virtual path under ~/FileUpload/Images/, not the physical path, and
            // it is what gets saved on the service.
            result.ReturnValue = dirPath + fileName;
        }
        catch (Exception ex)
        {
            // Any IO failure becomes a failed result carrying the exception message, which the
            // caller shows to the user.
            result = new ResultData(false, ex.Message);
        }

        return result;
    }

    protected void tbSave_Click(object sender, EventArgs e)
    {
        ResultData rd = UploadImage(FileUpload1);

        if (!rd.IsSuccess)
        {
            Alert(rd.Message);
            return;
        }

        Service service = null;
        bool isEdit = true;

        // A ServiceID belonging to another user is rejected. An ID with no stored service falls
        // through and is handled as a new insert.
        if (ServiceID != 0)
        {           
            service = DataRepository.ServiceProvider.GetByServiceID(ServiceID);

            if (service != null && service.UserID != LoginUser.UserID)
            {
                Alert("无权修改此服务!");
                return;
            }
        }
        
        if(service == null)
        {
            service = new Service();
            isEdit = false;
            // Hits starts at 0 only for new services; edits keep the stored count.
            service.Hits = 0;
        } 
        
        // Every save, including an edit, returns the service to the Checking state.
        service.State = (byte)ServiceState.Checking;           
        service.UserID = LoginUser.UserID;
        service.Title = tbTitle.Text;
        service.Description = tbDescription.Text;

        if(!string.IsNullOrEmpty(dplSmallClass.SelectedValue))
        {
            service.CategoryID = int.Parse(dplSmallClass.SelectedValue);
        }

        // The image is replaced only when a file was posted, so an edit without a new file keeps
        // the old image.
        if (rd.IsSuccess && FileUpload1.HasFile)
        {
            service.ServiceImage = rd.ReturnValue.ToString();
        }

        service.PhoneNumber = tbPhoneNumber.Text;
        decimal price;

        // TryParse uses the current culture, and a failed parse aborts before anything is written.
        if (!decimal.TryParse(tbPrice.Text, out price))
        {
            Alert("服务费格式不正确!");
            return;
        }

        service.Price = price;
        // CreateTime is reset to now on edits as well.
        service.CreateTime = DateTime.Now;

        // The minimum is 0.5: "0.49" is rejected and "0.5" is accepted.
        if (service.Price < 0.5M)
        {
            Alert("服务费不能低于0.5元/分钟");
            return;
        }

        // Update and Insert report success as a bool. Only on success does the user get redirected
        // to list.aspx.
        if (isEdit)
        {
            bool b = DataRepository.ServiceProvider.Update(service);

            if (b)
            {
                AlertAndRedirect("服务修改成功!", "list.aspx");
            }
            else
            {
                Alert("服务修改失败!");
            }
        }
        else
        {
            bool b = DataRepository.ServiceProvider.Insert(service);

            if (b)
            {
                AlertAndRedirect("服务发布成功", "list.aspx");
            }
            else
            {
                Alert("服务发布失败");
            }
        }
    }
}
