<%@ Page Language="C#" MasterPageFile="~/master/webmaster.master" CodeFile="import.aspx.cs" Inherits="webmaster_member_importIUser" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div>每行一个帐号: 帐号[Tab]用户名[Tab]密码</div>
    <asp:TextBox ID="TextBox1" runat="server" TextMode="MultiLine" Rows="20" Columns="60"></asp:TextBox>
    <asp:Button ID="Button3" runat="server" Text="导入" OnClick="Button3_Click" />
</asp:Content>
