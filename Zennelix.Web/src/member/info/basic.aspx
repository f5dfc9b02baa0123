<%@ Page Language="C#" MasterPageFile="~/master/default.master" CodeFile="basic.aspx.cs" Inherits="member_basic" %>
<%@ Register TagPrefix="uc" TagName="MenuControl" Src="~/UserControl/MenuControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="WecomeControl" Src="~/UserControl/WecomeControl.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:WecomeControl ID="WecomeControl1" runat="server" />
    <uc:MenuControl ID="MenuControl1" runat="server" />
    <table>
        <tr><td>用户名</td><td><asp:Label ID="lbUserName" runat="server"></asp:Label></td></tr>
        <tr><td>真实姓名</td><td><asp:TextBox ID="tbActualName" runat="server"></asp:TextBox></td></tr>
        <tr><td>性别</td><td><asp:RadioButtonList ID="rblGender" runat="server" RepeatDirection="Horizontal">
            <asp:ListItem Value="1">男</asp:ListItem>
            <asp:ListItem Value="0">女</asp:ListItem>
        </asp:RadioButtonList></td></tr>
        <tr><td>开户银行</td><td><asp:TextBox ID="tbAccountBank" runat="server"></asp:TextBox></td></tr>
        <tr><td>银行卡号</td><td><asp:TextBox ID="tbAccountNumber" runat="server"></asp:TextBox></td></tr>
        <tr><td>电子邮箱</td><td><asp:TextBox ID="tbEmail" runat="server"></asp:TextBox></td></tr>
        <tr><td>手机</td><td><asp:TextBox ID="tbMobileNumber" runat="server"></asp:TextBox></td></tr>
        <tr><td>电话</td><td><asp:TextBox ID="tbPhone" runat="server"></asp:TextBox></td></tr>
        <tr><td>地址</td><td><asp:TextBox ID="tbAddress" runat="server"></asp:TextBox></td></tr>
        <tr><td>邮编</td><td><asp:TextBox ID="tbPostCode" runat="server"></asp:TextBox></td></tr>
        <tr><td>主页</td><td><asp:TextBox ID="tbHomePage" runat="server"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" /></td></tr>
    </table>
</asp:Content>
