<%@ Page Language="C#" MasterPageFile="~/master/default.master" CodeFile="wyjj.aspx.cs" Inherits="member_service_wyjj" %>
<%@ Register TagPrefix="uc" TagName="MenuControl" Src="~/UserControl/MenuControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="WecomeControl" Src="~/UserControl/WecomeControl.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:WecomeControl ID="WecomeControl1" runat="server" />
    <uc:MenuControl ID="MenuControl1" runat="server" />
    <table>
        <tr><td>竞价排名</td><td><asp:Label ID="lbRankCategory" runat="server"></asp:Label></td></tr>
        <tr><td>服务</td><td><asp:DropDownList ID="dplService" runat="server"></asp:DropDownList></td></tr>
        <tr><td>出价</td><td><asp:TextBox ID="tbPrice" runat="server"></asp:TextBox></td></tr>
        <tr><td>余额</td><td><asp:Label ID="lbBalance" runat="server"></asp:Label> <asp:Button ID="btnCharge" runat="server" Text="充值" OnClick="btnCharge_Click" /></td></tr>
        <tr><td></td><td><asp:Button ID="btnSure" runat="server" Text="出价" OnClick="btnSure_Click" /></td></tr>
    </table>
</asp:Content>
