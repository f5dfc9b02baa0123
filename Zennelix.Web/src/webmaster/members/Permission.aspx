<%@ Page Language="C#" MasterPageFile="~/master/webmaster.master" CodeFile="Permission.aspx.cs" Inherits="webmaster_members_permission" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
</asp:Content>
