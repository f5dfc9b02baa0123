<%@ Page Language="C#" MasterPageFile="~/master/default.master" CodeFile="news.aspx.cs" Inherits="news" %>
<%@ Register TagPrefix="cc" Namespace="System.Controls" Assembly="System.Web.Pages" %>
<%@ Register TagPrefix="uc" TagName="HotNewsControl" Src="~/UserControl/HotNewsControl.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Repeater ID="NewsList" runat="server">
        <ItemTemplate>
            <div><a href="detail.aspx?PKID=<%# Eval("NewsID") %>"><%# Eval("Title") %></a> <%# Eval("CreateDateTime", "{0:yyyy-MM-dd}") %></div>
        </ItemTemplate>
    </asp:Repeater>
    <cc:Pager ID="Pager1" runat="server" />
    <uc:HotNewsControl ID="HotNewsControl1" runat="server" />
</asp:Content>
