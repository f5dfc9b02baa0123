<%@ Page Language="C#" MasterPageFile="~/master/webmaster.master" CodeFile="changePass.aspx.cs" Inherits="Zennelix.WebSite.webmaster.admin.changepass" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>旧密码</td><td><asp:TextBox ID="tbOldPass" runat="server" TextMode="Password"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbOldPass" ErrorMessage="*"></asp:RequiredFieldValidator></td></tr>
        <tr><td>新密码</td><td><asp:TextBox ID="tbNewPass" runat="server" TextMode="Password"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbNewPass" ErrorMessage="*"></asp:RequiredFieldValidator></td></tr>
        <tr><td>确认密码</td><td><asp:TextBox ID="tbConfirm" runat="server" TextMode="Password"></asp:TextBox>
            <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="tbConfirm" ControlToCompare="tbNewPass" ErrorMessage="两次输入的密码不一致"></asp:CompareValidator></td></tr>
        <tr><td></td><td><asp:Button ID="Button3" runat="server" Text="修改" OnClick="Button3_Click" /></td></tr>
    </table>
</asp:Content>
