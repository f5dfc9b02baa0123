<%@ Control Language="C#" Inherits="UserControl_HotNewsControl" %>
<asp:Image ID="imageHotNews" runat="server" AlternateText="热点新闻" />
<asp:Repeater ID="NewList" runat="server">
    <ItemTemplate>
        <div><a href="<%# ResolveUrl("~/detail.aspx") %>?PKID=<%# Eval("NewsID") %>"><%# Eval("Title") %></a></div>
    </ItemTemplate>
</asp:Repeater>
