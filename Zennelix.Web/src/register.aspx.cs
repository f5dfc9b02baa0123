/*
 * Handles member registration and a user name availability check. Registering first compares the
 * typed check code with the image control and stops on a mismatch. It then passes the form values
 * to UserSystem.CreateUser. On success it redirects to the success page; otherwise it shows the
 * returned message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Common;
using Zennelix.Business;
using Zennelix.Entities;

public class register : System.Web.Pages.PageBase
{
	protected TextBox tbUserName;
	protected RequiredFieldValidator RequiredFieldValidator1;
	protected RegularExpressionValidator RegularExpressionValidator1;
	protected Button Button2;
	protected TextBox tbPassword;
	protected RequiredFieldValidator RequiredFieldValidator2;
	protected RegularExpressionValidator RegularExpressionValidator2;
	protected TextBox tbConfirmPassword;
	protected CompareValidator CompareValidator1;
	protected DropDownList dplSecurityQuestion;
	protected TextBox tbSecurityAnswer;
	protected RequiredFieldValidator RequiredFieldValidator3;
	protected RadioButtonList rblGender;
	protected TextBox tbEmail;
	protected RequiredFieldValidator RequiredFieldValidator4;
	protected RegularExpressionValidator RegularExpressionValidator3;
	protected TextBox tbCheckCode;
	protected System.Controls.CheckCode imgCheckCode;
	protected RequiredFieldValidator RequiredFieldValidator5;
	protected Button Button1;

	protected void Page_Load(object sender, EventArgs e)
	{
	   
	}
	protected void Button1_Click(object sender, EventArgs e)
	{
		if (imgCheckCode.IsValid(tbCheckCode.Text) == false)
		{
			this.Alert("验证码不正确!");
			return;
		}
		// Gender is true only when the selected radio value is "1"; any other value, including no
		// selection, gives false.
		ResultData result = UserSystem.CreateUser(tbUserName.Text, tbPassword.Text, dplSecurityQuestion.SelectedValue,
			tbSecurityAnswer.Text, rblGender.SelectedValue == "1", tbEmail.Text);
		if (result.IsSuccess)
		{
			Response.Redirect("registerSuccess.aspx");
		}
		else
		{
			this.Alert(result.Message);
		}
	}
	protected void Button2_Click(object sender, EventArgs e)
	{
		// A blank or whitespace-only name is rejected before any lookup.
		if (string.IsNullOrEmpty(this.tbUserName.Text.Trim()))
		{
			this.Alert("请填写用户名!");
			return;
		}
		// The lookup uses the trimmed name, but both messages echo the text exactly as typed.
		if (UserSystem.Exists(this.tbUserName.Text.Trim()))
		{
			this.Alert("对不起,用户名" + tbUserName.Text + "已经被注册");
		}
		else
		{
			this.Alert("恭喜您,用户名" + tbUserName.Text + "还没有被注册");
		}
	}
}
