/*
 * Shows every stored field of one member, chosen by the UserID query value, on an admin page.
 * Binding happens on first load only. A missing or non-numeric UserID sends the admin back to the
 * member list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Zennelix.Data;
using Zennelix.Entities;

public class webmaster_members_detail : System.Web.Pages.PageBase
{
	protected HtmlTable TABLE4;
	protected Label Label1;
	protected Label lbAccountName;
	protected Label lbNickName;
	protected Label lbActualName;
	protected Label lbAccountBank;
	protected Label lbAccountNumber;
	protected Label lbGender;
	protected Label lbQuestion;
	protected Label lbAnswer;
	protected Label lbEmail;
	protected Label lbMobile;
	protected Label lbPhone;
	protected Label lbAddress;
	protected Label lbPostCode;
	protected Label lbHomePage;
	protected Label lbBlance;
	protected Label lbProportion;
	protected Label lbCreateDateTime;
	protected Label lbLogintimes;
	protected Label lbLastLoginTime;
	protected Label lbLastLoginAddress;

	protected void Page_Load(object sender, EventArgs e)
	{
		if (!this.IsPostBack)
		{
			this.BindPage();

		}
	}

	private void BindPage()
	{
		User user = DataRepository.UserProvider.GetByUserID(this.UserID);
		this.lbAccountName.Text = user.UserName;
		this.lbActualName.Text = user.ActualName;
		this.lbAccountBank.Text = user.AccountBank;
		this.lbAccountNumber.Text = user.AccountNumber;
		// Gender is nullable: true shows the male label, false the female label and null the
		// unknown label.
		this.lbGender.Text = (user.Gender != null) ? (user.Gender.Value ? "男" : "女") : "不详";
		this.lbAddress.Text = user.Address;
		this.lbAnswer.Text = user.SecurityAnswer;
		// Balance, dates and login count use the default ToString, so their format follows the
		// server culture.
		this.lbBlance.Text = user.Balance.ToString();
		this.lbCreateDateTime.Text = user.CreateDatetime.ToString();
		this.lbEmail.Text = user.Email;
		this.lbLastLoginAddress.Text = user.LastLoginIpAddress;
		this.lbLastLoginTime.Text = user.LastLoginDateTime.ToString();
		this.lbLogintimes.Text = user.LoginTimes.ToString();
		this.lbMobile.Text = user.Mobile;
		this.lbNickName.Text = user.NickName;
		this.lbPhone.Text = user.Phone;
		this.lbQuestion.Text = user.SecurityQuestion;
		this.lbPostCode.Text = user.PostCode;
		this.lbHomePage.Text = user.HomePage;
		// When no proportion is stored, the label keeps its markup text.
		if (user.Proportion != null)
		{
			this.lbProportion.Text = user.Proportion.Value.ToString();
		}
	}

	/// <summary>
	/// int.Parse throws on a missing value as well as on non-numeric text, and both cases take the
	/// redirect to the list.
	/// </summary>
	public int UserID
	{
		get
		{
			try
			{
				return int.Parse(this.Request.QueryString["UserID"]);
			}
			catch
			{
				Response.Redirect("list.aspx");
				Response.End();
			}
			return 0;
		}
	}
}
