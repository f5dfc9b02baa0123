<%@ Page Language="C#" MasterPageFile="~/master/default.master" Inherits="member_changepass" %>
<%@ Register TagPrefix="uc" TagName="MenuControl" Src="~/UserControl/MenuControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="WecomeControl" Src="~/UserControl/WecomeControl.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:WecomeControl ID="WecomeControl1" runat="server" />
    <uc:MenuControl ID="MenuControl1" runat="server" />
    <table>
        <tr><td>旧密码</td><td><asp:TextBox ID="tbPassword" runat="server" TextMode="Password"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbPassword" ErrorMessage="请填写旧密码"></asp:RequiredFieldValidator></td></tr>
        <tr><td>新密码</td><td><asp:TextBox ID="tbNewPass" runat="server" TextMode="Password"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbNewPass" Display="Dynamic" ErrorMessage="请填写新密码"></asp:RequiredFieldValidator>
            <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="tbNewPass" Display="Dynamic" ValidationExpression=".{6,20}" ErrorMessage="密码为6-20位"></asp:RegularExpressionValidator></td></tr>
        <tr><td>确认新密码</td><td><asp:TextBox ID="tbConfrimPassword" runat="server" TextMode="Password"></asp:TextBox>
            <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="tbConfrimPassword" ControlToCompare="tbNewPass" ErrorMessage="两次输入的密码不一致"></asp:CompareValidator></td></tr>
        <tr><td></td><td><asp:Button ID="btnSave" runat="server" Text="修改密码" OnClick="btnSave_Click" /></td></tr>
    </table>
</asp:Content>
