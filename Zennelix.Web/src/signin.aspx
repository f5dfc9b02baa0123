<%@ Page Language="C#" MasterPageFile="~/master/default.master" CodeFile="signin.aspx.cs" Inherits="signin" %>
<%@ Register TagPrefix="cc" Namespace="System.Controls" Assembly="System.Web.Pages" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>用户名</td><td><asp:TextBox ID="tbUserName" runat="server"></asp:TextBox></td></tr>
        <tr><td>密码</td><td><asp:TextBox ID="tbPassword" runat="server" TextMode="Password"></asp:TextBox></td></tr>
        <tr><td>验证码</td><td><asp:TextBox ID="tbCheckCode" runat="server"></asp:TextBox> <cc:CheckCode ID="CheckCode1" runat="server" /></td></tr>
        <tr><td></td><td>
            <asp:Button ID="btnLogin" runat="server" Text="登录" OnClick="btnLogin_Click" />
            <asp:Button ID="Button1" runat="server" Text="注册" CausesValidation="false" OnClick="Button1_Click" />
            <asp:HyperLink runat="server" NavigateUrl="~/findpass.aspx">忘记密码?</asp:HyperLink>
        </td></tr>
    </table>
</asp:Content>
