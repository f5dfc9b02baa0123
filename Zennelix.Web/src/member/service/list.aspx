<%@ Page Language="C#" MasterPageFile="~/master/default.master" CodeFile="list.aspx.cs" Inherits="member_service_list" %>
<%@ Register TagPrefix="uc" TagName="MenuControl" Src="~/UserControl/MenuControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="WecomeControl" Src="~/UserControl/WecomeControl.ascx" %>
<%@ Register TagPrefix="cc" Namespace="System.Controls" Assembly="System.Web.Pages" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:WecomeControl ID="WecomeControl1" runat="server" />
    <uc:MenuControl ID="MenuControl1" runat="server" />
    <div id="divNoData" runat="server">您还没有发布服务</div>
    <div id="divHasData" runat="server">
        <table>
            <tr><th>标题</th><th>价格</th><th>点击</th><th>状态</th><th>发布时间</th><th></th></tr>
            <asp:Repeater ID="serviceList" runat="server" OnItemCommand="serviceList_OnItemCommand">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("Title") %></td>
                        <td><%# Eval("Price", "{0:C}") %></td>
                        <td><%# Eval("Hits") %></td>
                        <td><%# Eval("State") %></td>
                        <td><%# Eval("CreateTime") %></td>
                        <td>
                            <a href="release.aspx?ServiceID=<%# Eval("ServiceID") %>">修改</a>
                            <asp:LinkButton ID="btnChangeState" runat="server" CommandName="changestate" CommandArgument='<%# Eval("ServiceID") %>'>启用/停用</asp:LinkButton>
                            <asp:LinkButton ID="btnDelete" runat="server" CommandName="delete" CommandArgument='<%# Eval("ServiceID") %>'>删除</asp:LinkButton>
                        </td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <cc:Pager ID="Pager1" runat="server" OnPageChanged="Pager1_PageChanged" />
    </div>
</asp:Content>
