<%@ Page Language="C#" MasterPageFile="~/master/default.master" Inherits="member_default" %>
<%@ Register TagPrefix="uc" TagName="MenuControl" Src="~/UserControl/MenuControl.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:MenuControl ID="MenuControl1" runat="server" />
</asp:Content>
