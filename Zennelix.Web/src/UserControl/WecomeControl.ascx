<%@ Control Language="C#" Inherits="UserControl_WecomeControl" %>
<div>欢迎您, <asp:Label ID="lbUserName" runat="server"></asp:Label> 余额: <asp:Label ID="lbBalance" runat="server"></asp:Label></div>
