/*
 * Activates a new account from a link whose query is one pair of an encrypted user name and a
 * security code, then signs that user in. Page_Load cuts the query from the URL, splits it on '=',
 * decrypts the first part with System.Common.Security.DecryptQueryString and loads the user
 * through UserSystem. It then compares the second part with the stored SecurityCode. A link that
 * is malformed, fails to decrypt, names no user, has the wrong code or was already used gets the
 * same rejection text, and the response ends.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Common;
using Zennelix.Entities;
using Zennelix.Data;
using Zennelix.Business;

public partial class activation : System.Web.Pages.PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The query is cut from the full URL text rather than read through Request.QueryString;
        // LastIndexOf splits at the last '?', so everything after it is taken as the pair.
        int findStrIndex = Request.Url.ToString().LastIndexOf("?");
        if (findStrIndex < 0)
        {
            Response.Write("非法访问");
            Response.End();
            return;
        }
        string findStr = Request.Url.ToString().Substring(findStrIndex + 1, Request.Url.ToString().Length - findStrIndex - 1);

        string[] sArray;
        string dbstr;
        string strSecCod;
        // Empty parts are dropped and exactly two must remain: 'abc=123' gives ['abc','123'];
        // 'abc==123' also passes, while 'abc=123=x' gives three parts and is rejected.
        sArray = findStr.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
        if (sArray.Length != 2)
        {
            Response.Write("非法访问");
            Response.End();
            return;
        }

        dbstr = sArray[0];
        strSecCod = sArray[1];
        try
        {
            // Any exception thrown while decrypting is caught and handled as an invalid link.
            dbstr = new System.Common.Security().DecryptQueryString(dbstr);
        }
        catch
        {
            Response.Write("非法访问");
            Response.End();
            return;
        }

        User u = UserSystem.GetUserByUserName(dbstr);
        if (u == null)
        {
            Response.Write("非法访问");
            Response.End();
            return;
        }

        if (u.SecurityCode == strSecCod)
        {
            // SecurityCodeValid works as a one-use flag; once it is true, the same link reaches
            // the rejection branch below.
            if (u.SecurityCodeValid == false)
            {
                u.SecurityCodeValid = true;
                u.Enabled = true;
                u.Authentication = true;
                // The three flags are saved together before the sign-in; if the update fails, the
                // account stays inactive and no one is signed in.
                if (DataRepository.UserProvider.Update(u))
                {
                    //自动登录
                    ResultData resultSignIn = this.SignIn(u, false);
                    if (resultSignIn.IsSuccess)
                    {
                        this.lbMessage.Text = "您的账户已经激活成功,现在就可以进入<a href=\"member/default.aspx\" onfocus=\"this.blur()\" style=\"color:#0000ff;\">我的地盘</a>";
                    }
                    else
                    {
                        this.lbMessage.Text = resultSignIn.Message;
                    }
                }
                else
                {
                    this.lbMessage.Text = "操作失败!";
                }
            }
            else
            {
                Response.Write("非法访问");
                Response.End();
                return;
            }
        }
        else
        {
            Response.Write("非法访问");
            Response.End();
        }
    }
}
