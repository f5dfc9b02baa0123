<%@ Page Language="C#" MasterPageFile="~/master/default.master" Inherits="System.Web.Pages.PageBase" %>
<%@ Register TagPrefix="uc" TagName="WecomeControl" Src="~/UserControl/WecomeControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="MenuControl" Src="~/UserControl/MenuControl.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:WecomeControl ID="WecomeControl1" runat="server" />
    <uc:MenuControl ID="MenuControl1" runat="server" />
</asp:Content>
