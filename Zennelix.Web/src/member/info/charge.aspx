<%@ Page Language="C#" MasterPageFile="~/master/default.master" CodeFile="charge.aspx.cs" Inherits="member_info_charge" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>充值金额</td><td>
            <asp:TextBox ID="tbAmount" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbAmount" Display="Dynamic" ErrorMessage="请填写充值金额"></asp:RequiredFieldValidator>
            <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="tbAmount" Operator="GreaterThan" Type="Double" ValueToCompare="0" Display="Dynamic" ErrorMessage="充值金额须大于0"></asp:CompareValidator>
        </td></tr>
        <tr><td></td><td><asp:Button ID="btnSave" runat="server" Text="充值" OnClick="btnSave_Click" /></td></tr>
    </table>
</asp:Content>
