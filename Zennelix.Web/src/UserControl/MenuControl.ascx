<%@ Control Language="C#" Inherits="UserControl_MenuControl" %>
<div>
    <asp:HyperLink ID="linkChangeData" runat="server" NavigateUrl="~/member/info/basic.aspx">修改资料</asp:HyperLink><br />
    <asp:HyperLink ID="linkChangePass" runat="server" NavigateUrl="~/member/changepass.aspx">修改密码</asp:HyperLink><br />
    <asp:HyperLink ID="linkConsume" runat="server" NavigateUrl="~/member/info/consume.aspx">消费记录</asp:HyperLink><br />
    <asp:HyperLink ID="linkRelease" runat="server" NavigateUrl="~/member/service/release.aspx">发布服务</asp:HyperLink><br />
    <asp:HyperLink ID="linkList" runat="server" NavigateUrl="~/member/service/list.aspx">我的服务</asp:HyperLink><br />
    <asp:HyperLink ID="linkRank" runat="server" NavigateUrl="~/member/service/rank.aspx">竞价排名</asp:HyperLink><br />
    <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="~/member/service/history.aspx">通话记录</asp:HyperLink>
</div>
