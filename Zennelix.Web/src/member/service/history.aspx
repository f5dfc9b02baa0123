<%@ Page Language="C#" MasterPageFile="~/master/default.master" Inherits="member_service_history" %>
<%@ Register TagPrefix="uc" TagName="MenuControl" Src="~/UserControl/MenuControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="WecomeControl" Src="~/UserControl/WecomeControl.ascx" %>
<%@ Register TagPrefix="cc" Namespace="System.Controls" Assembly="System.Web.Pages" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:WecomeControl ID="WecomeControl1" runat="server" />
    <uc:MenuControl ID="MenuControl1" runat="server" />
    <div id="divHasData" runat="server">
        <table>
            <tr><th>服务</th><th>主叫会员</th><th>主叫电话</th><th>服务电话</th><th>价格</th><th>开始时间</th><th>分钟</th><th>状态</th><th>时间</th></tr>
            <asp:Repeater ID="serviceList" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("Title") %></td>
                        <td><%# Eval("UserName") %></td>
                        <td><%# Eval("UserPhoneNumber") %></td>
                        <td><%# Eval("ServicePhoneNumber") %></td>
                        <td><%# Eval("Price", "{0:C}") %></td>
                        <td><%# Eval("StartTime") %></td>
                        <td><%# GetMinutes(Eval("StartTime"), Eval("EndTime")) %></td>
                        <td><%# GetCallStatus(Eval("Status"), Eval("Cause")) %></td>
                        <td><%# Eval("CreateTime") %></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <cc:Pager ID="Pager1" runat="server" OnPageChanged="Pager1_PageChanged" />
    </div>
</asp:Content>
