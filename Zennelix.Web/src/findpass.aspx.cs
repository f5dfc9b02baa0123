/*
 * Walks a user through resetting a password in three steps, each one a table from TABLE1 to
 * TABLE3: enter a user name, answer the stored security question, then set a new password.
 * ShowStep keeps one table visible. Page_Load resets to step 0 on every request, and the click
 * handler that runs afterwards moves to the step it needs. No lookup result is kept between
 * postbacks, so each handler reloads the user by the trimmed name in tbUserName.
 */
using System;
using System.Web;
using System.Web.Pages;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Data=Zennelix.Data;
using Entities=Zennelix.Entities;
using Business=Zennelix.Business;
using Common=System.Common;

public partial class findpass : PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //清空查询界面状态
        ShowStep(0);
        // Runs on every request, including postbacks, so this style block is added to the page
        // head each time.
        System.Web.UI.WebControls.Literal ld = new Literal();
        ld.Text = @"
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
        this.Header.Controls.Add(ld);
    }
    /// <summary>
    /// Shows only the table whose index equals step; a value outside 0 to 2 hides all three.
    /// </summary>
    public void ShowStep(int step)
    {
        HtmlTable[] a = new HtmlTable[] { TABLE1, TABLE2, TABLE3

        };       
        for (int i = 0; i < a.Length; i++)
        {
            a[i].Visible = (i == step);
        }
    }
    /// <summary>
    /// On a match, moves to the question step and shows the stored question. Otherwise it alerts
    /// with the name as typed, and the page stays on step 0.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        Entities.User user = Business.UserSystem.GetUserByUserName(tbUserName.Text.Trim());
        if (user != null)
        {
            ShowStep(1);
            lbQuestion.Text = user.SecurityQuestion;
        }
        else
        {
            Alert("对不起，用户名" + tbUserName.Text + "不存在");
        }
    }
    /// <summary>
    /// Cancel button; it leaves the flow for the site home page, as Button4 does.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/default.aspx");
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        // The answer is compared exactly, case-sensitive and untrimmed. On a mismatch, ShowStep(1)
        // is needed because Page_Load has already reset the page to step 0.
        Entities.User user = Business.UserSystem.GetUserByUserName(tbUserName.Text.Trim());
        if (user.SecurityAnswer == tbAnswer.Text)
        {
            ShowStep(2);
        }
        else
        {
            Alert("问题答案不正确!");
            ShowStep(1);
        }
    }
    protected void Button4_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/default.aspx");
    }
    /// <summary>
    /// Repeats the lookup and the answer check because the earlier steps keep no server state, so
    /// the final postback must prove the answer again.
    /// </summary>
    protected void Button5_Click(object sender, EventArgs e)
    {
        Entities.User user = Business.UserSystem.GetUserByUserName(tbUserName.Text.Trim());
        if (user == null || user.SecurityAnswer != tbAnswer.Text)
        {
            Alert("问题答案不正确!");
            return;
        }
        // Stores the trimmed new password as Common.Security.Encrypt returns it for the MD5
        // method. Update's boolean result chooses between redirecting to the member area and
        // showing a failure alert.
        user.Password = Common.Security.Encrypt(Common.Security.Method.MD5, tbPassword.Text.Trim());
        if (Data.DataRepository.UserProvider.Update(user))
        {
            AlertAndRedirect("已经为您重设密码，请牢记您的新密码!","~/member/default.aspx");
        }
        else
        {
            Alert("操作失败");
        }
    }
}
