<%@ Page Language="C#" MasterPageFile="~/master/webmaster.master" CodeFile="addcategory.aspx.cs" Inherits="webmaster_service_addcategory" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td colspan="2"><asp:Label ID="Label1" runat="server" Text="添加服务类别"></asp:Label></td></tr>
        <tr><td>上级类别</td><td><asp:DropDownList ID="dplParent" runat="server"></asp:DropDownList></td></tr>
        <tr><td>类别名称</td><td><asp:TextBox ID="tbCategoryName" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbCategoryName" ErrorMessage="*"></asp:RequiredFieldValidator></td></tr>
        <tr><td>描述</td><td><asp:TextBox ID="tbDescription" runat="server"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:Button ID="Button3" runat="server" Text="添加" OnClick="Button3_Click" />
            <asp:Button ID="Canel" runat="server" Text="取消" CausesValidation="False" OnClick="Canel_Click" /></td></tr>
    </table>
</asp:Content>
