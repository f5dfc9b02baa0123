<%@ Page Language="C#" MasterPageFile="~/master/default.master" CodeFile="activation.aspx.cs" Inherits="activation" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lbMessage" runat="server"></asp:Label>
</asp:Content>
