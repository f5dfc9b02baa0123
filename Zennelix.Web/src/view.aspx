<%@ Page Language="C#" MasterPageFile="~/master/default.master" Inherits="view" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Label ID="lbTitle" runat="server"></asp:Label></h3>
    <asp:Image ID="Image1" runat="server" />
    <table>
        <tr><td>提供者</td><td><asp:Label ID="lbUserName" runat="server"></asp:Label></td></tr>
        <tr><td>类别</td><td><asp:Label ID="lbCategoryName" runat="server"></asp:Label></td></tr>
        <tr><td>费率</td><td><asp:Label ID="lbPrice" runat="server"></asp:Label></td></tr>
        <tr><td>人气</td><td><asp:Label ID="lbHits" runat="server"></asp:Label></td></tr>
        <tr><td>评价</td><td><asp:Label ID="lbRate1" runat="server"></asp:Label> <asp:Label ID="lbRate2" runat="server"></asp:Label> <asp:Label ID="lbRate3" runat="server"></asp:Label>
            <asp:HyperLink ID="linkEvalute" runat="server">我要评价</asp:HyperLink></td></tr>
        <tr><td></td><td><asp:HyperLink ID="linkCall" runat="server">呼叫</asp:HyperLink></td></tr>
    </table>
    <asp:Label ID="Label1" runat="server">服务介绍</asp:Label>
    <div><asp:Label ID="lbDescription" runat="server"></asp:Label></div>
    <asp:HyperLink ID="linkCall2" runat="server">呼叫</asp:HyperLink>
</asp:Content>
