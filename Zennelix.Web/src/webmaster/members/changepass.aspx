<%@ Page Language="C#" MasterPageFile="~/master/webmaster.master" Inherits="webmaster_members_changepass" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table id="TABLE4" runat="server">
        <tr><td colspan="2"><asp:Label ID="Label1" runat="server" Text="修改会员密码"></asp:Label></td></tr>
        <tr><td>用户名</td><td><asp:Label ID="lbAccountName" runat="server"></asp:Label></td></tr>
        <tr><td>新密码</td><td><asp:TextBox ID="tbPassword" runat="server" TextMode="Password"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbPassword" ErrorMessage="*"></asp:RequiredFieldValidator></td></tr>
        <tr><td>确认密码</td><td><asp:TextBox ID="tbConfirm" runat="server" TextMode="Password"></asp:TextBox>
            <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="tbConfirm" ControlToCompare="tbPassword" ErrorMessage="两次输入的密码不一致"></asp:CompareValidator></td></tr>
        <tr><td></td><td><asp:Button ID="Button3" runat="server" Text="修改" OnClick="Button3_Click" />
            <asp:Button ID="Canel" runat="server" Text="取消" CausesValidation="false" OnClick="Canel_Click" /></td></tr>
    </table>
</asp:Content>
