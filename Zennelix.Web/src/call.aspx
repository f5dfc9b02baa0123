<%@ Page Language="C#" MasterPageFile="~/master/default.master" Inherits="call" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>会员</td><td><asp:Label ID="lbActualName" runat="server"></asp:Label></td></tr>
        <tr><td>服务</td><td><asp:Label ID="lbServiceActualName" runat="server"></asp:Label> <asp:Label ID="lbTitle" runat="server"></asp:Label></td></tr>
        <tr><td>价格(每分钟)</td><td><asp:Label ID="lbPrice" runat="server"></asp:Label></td></tr>
        <tr><td>余额</td><td><asp:Label ID="lbBalance" runat="server"></asp:Label> 可通话 <asp:Label ID="lbMinute" runat="server"></asp:Label> 分钟
            <asp:Button ID="btnCharge" runat="server" Text="充值" OnClick="btnCharge_Click" /></td></tr>
        <tr><td>您的电话</td><td><asp:TextBox ID="tbPhoneNumber" runat="server"></asp:TextBox>
            <asp:Button ID="btnCall" runat="server" Text="呼叫" OnClick="btnCall_Click" /></td></tr>
    </table>
</asp:Content>
