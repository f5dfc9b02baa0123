<%@ Page Language="C#" MasterPageFile="~/master/default.master" CodeFile="consume.aspx.cs" Inherits="member_consume" %>
<%@ Register TagPrefix="uc" TagName="MenuControl" Src="~/UserControl/MenuControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="WecomeControl" Src="~/UserControl/WecomeControl.ascx" %>
<%@ Register TagPrefix="cc" Namespace="System.Controls" Assembly="System.Web.Pages" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:WecomeControl ID="WecomeControl1" runat="server" />
    <uc:MenuControl ID="MenuControl1" runat="server" />
    <div>
        从 <asp:TextBox ID="tbStartTime" runat="server"></asp:TextBox>
        到 <asp:TextBox ID="tbEndTime" runat="server"></asp:TextBox>
        <asp:Button ID="Button1" runat="server" Text="查询" OnClick="Button1_Click" />
    </div>
    <table>
        <tr><th>类型</th><th>金额</th><th>余额</th><th>说明</th><th>订单号</th><th>时间</th><th>状态</th></tr>
        <asp:Repeater ID="BillList" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("TypeName") %></td>
                    <td><%# Eval("Amount", "{0:C}") %></td>
                    <td><%# Eval("Balance", "{0:C}") %></td>
                    <td><%# Eval("Remark") %></td>
                    <td><%# Eval("OrderID") %></td>
                    <td><%# Eval("CreateTime") %></td>
                    <td><%# GetBillingState(Eval("TypeName"), Eval("State")) %></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <cc:Pager ID="Pager1" runat="server" OnPageChanged="Pager1_PageChanged" />
</asp:Content>
