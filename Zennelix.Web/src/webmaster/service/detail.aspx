<%@ Page Language="C#" MasterPageFile="~/master/webmaster.master" Inherits="webmaster_service_detail" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
</asp:Content>
