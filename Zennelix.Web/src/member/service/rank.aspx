<%@ Page Language="C#" MasterPageFile="~/master/default.master" Inherits="member_service_rank" %>
<%@ Register TagPrefix="uc" TagName="MenuControl" Src="~/UserControl/MenuControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="WecomeControl" Src="~/UserControl/WecomeControl.ascx" %>
<%@ Register TagPrefix="cc" Namespace="System.Controls" Assembly="System.Web.Pages" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:WecomeControl ID="WecomeControl1" runat="server" />
    <uc:MenuControl ID="MenuControl1" runat="server" />
    <a href="ranklist.aspx">我的竞价</a>
    <table>
        <tr><th>名称</th><th>排名</th><th>起拍价</th><th>开始</th><th>结束</th><th>说明</th><th>出价</th><th></th></tr>
        <asp:Repeater ID="rankCategoryList" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("CategoryName") %></td>
                    <td><%# Eval("Rank") %></td>
                    <td><%# Eval("Price", "{0:C}") %></td>
                    <td><%# Eval("StartTime") %></td>
                    <td><%# Eval("EndTime") %></td>
                    <td><%# Eval("Description") %></td>
                    <td><%# GetRankPrice(Eval("MaxPrice"), Eval("RankCount")) %></td>
                    <td><a href="wyjj.aspx?CategoryID=<%# Eval("ServiceRankCategoryID") %>">我要竞价</a></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <cc:Pager ID="Pager1" runat="server" OnPageChanged="Pager1_PageChanged" />
</asp:Content>
