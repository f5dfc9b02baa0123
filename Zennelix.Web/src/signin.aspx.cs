/*
 * Runs the sign-in page. Page_Load adds an inline style block to the page header on every request.
 * The login button checks the verification code before calling SignIn. A successful sign-in goes
 * to ReturnUrl when one is set and to the member home otherwise; a failure shows SignIn's message.
 * The second button only forwards to registration.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Controls;
using System.Common;
using System.Web.Pages;

public partial class signin : PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // A Literal writes the style markup into the head unchanged; this needs a head element
        // marked runat="server", because Page.Header is null without one.
        Literal css = new Literal();

        css.Text = @"
                    <style type='text/css'>
                    <!--
                        .zhmm
                        {
	                        font-size:12px;
	                        height:25px;
	                        line-height:25px;	
                        }
                        .zhmm_01
                        {
	                        background-image:url(images/zhmm_07.jpg);
	                        background-repeat:repeat-y;
                        }
                        .zhmm_02
                        {
	                        background-image:url(images/zhmm_02.jpg);
	                        background-repeat:no-repeat;
	                        background-position:center;
	                        font-size:12px;
	                        height:30px;
	                        line-height:30px;
	                        padding-left:35px;
                        }
                        .zhmm_03
                        {
	                        font-size:12px;
	                        height:90px;
	                        line-height:90px;
                        }
                        .zhmm_04
                        {
	                        font-size:12px;
	                        height:40px;
	                        line-height:40px;
                        }
                    -->
                    </style>
                    ";
        this.Header.Controls.Add(css);
    }

    protected void btnLogin_Click(object sender, EventArgs e)
    {
        // This runs first, so a wrong code never reaches SignIn; the user name is trimmed but the
        // password is passed as typed, so spaces in it count.
        if (!CheckCode1.IsValid(tbCheckCode.Text.Trim()))
        {
            this.Alert("验证码填写不正确");
            return;
        }
        ResultData rd = SignIn(tbUserName.Text.Trim(), tbPassword.Text);
        if (rd.IsSuccess)
        {
            // 登录成功
            if (string.IsNullOrEmpty(ReturnUrl))
            {
                // Response.Redirect ends the response by default, so no code after this branch
                // runs on success.
                Response.Redirect("~/member/default.aspx");
            }
            else
            {
                Response.Redirect(this.ReturnUrl);
            }
        }
        else
        {
            this.Alert(rd.Message);
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/register.aspx");
    }
}
