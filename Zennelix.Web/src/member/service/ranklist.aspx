<%@ Page Language="C#" MasterPageFile="~/master/default.master" CodeFile="ranklist.aspx.cs" Inherits="member_service_ranklist" %>
<%@ Register TagPrefix="uc" TagName="MenuControl" Src="~/UserControl/MenuControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="WecomeControl" Src="~/UserControl/WecomeControl.ascx" %>
<%@ Register TagPrefix="cc" Namespace="System.Controls" Assembly="System.Web.Pages" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:WecomeControl ID="WecomeControl1" runat="server" />
    <uc:MenuControl ID="MenuControl1" runat="server" />
    <div id="divNoData" runat="server">您还没有参加竞价</div>
    <div id="divHasData" runat="server">
        <table>
            <tr><th>服务</th><th>竞价排名</th><th>排名</th><th>起拍价</th><th>出价</th><th>状态</th><th></th></tr>
            <asp:Repeater ID="rankList" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("Title") %></td>
                        <td><%# Eval("CategoryName") %></td>
                        <td><%# Eval("Rank") %></td>
                        <td><%# Eval("StartPrice", "{0:C}") %></td>
                        <td><%# GetRankPrice(Eval("MaxPrice"), Eval("RankCount"), Eval("RankPrice"), Eval("CreateDateTime")) %></td>
                        <td><%# GetRankState(Eval("MaxPrice"), Eval("RankPrice"), Eval("RankState"), Eval("StartTime"), Eval("EndTime")) %></td>
                        <td><%# GetRankAction(Eval("RankPrice"), Eval("RankMaxPrice"), Eval("MaxPrice"), Eval("RankState"), Eval("ServiceID"), Eval("ServiceRankCategoryID")) %></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <cc:Pager ID="Pager1" runat="server" OnPageChanged="Pager1_PageChanged" />
    </div>
</asp:Content>
