<%@ Page Language="C#" MasterPageFile="~/master/webmaster.master" Inherits="webmaster_main" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div>
        <asp:HyperLink ID="linkSettings" runat="server" NavigateUrl="~/webmaster/main.aspx">系统设置</asp:HyperLink>
        <asp:HyperLink ID="linkBill" runat="server" NavigateUrl="~/webmaster/bill.aspx">资金流水</asp:HyperLink>
        <asp:HyperLink ID="linkAdmin" runat="server" NavigateUrl="~/webmaster/admin/list.aspx">管理员</asp:HyperLink>
    </div>
    <table id="TABLE4" runat="server">
        <tr><td colspan="2"><asp:Label ID="Label1" runat="server" Text="系统设置"></asp:Label></td></tr>
        <tr><td>平台地址</td><td><asp:TextBox ID="tbUrl" runat="server"></asp:TextBox></td></tr>
        <tr><td>代理用户</td><td><asp:TextBox ID="tbAgentUser" runat="server"></asp:TextBox></td></tr>
        <tr><td>代理密码</td><td><asp:TextBox ID="tbAgentPass" runat="server"></asp:TextBox></td></tr>
        <tr><td>基本价格</td><td><asp:TextBox ID="tbBasicPrice" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbBasicPrice" ErrorMessage="*"></asp:RequiredFieldValidator>
            <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="tbBasicPrice" Operator="DataTypeCheck" Type="Currency" ErrorMessage="请输入金额"></asp:CompareValidator></td></tr>
        <tr><td>平台用户</td><td><asp:TextBox ID="tbSystemUser" runat="server"></asp:TextBox>
            <asp:LinkButton ID="lbBill" runat="server" CausesValidation="false" OnClick="lbBill_Click">平台帐单</asp:LinkButton></td></tr>
        <tr><td>提成比例</td><td><asp:TextBox ID="tbProportion" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbProportion" ErrorMessage="*"></asp:RequiredFieldValidator>
            <asp:CompareValidator ID="CompareValidator2" runat="server" ControlToValidate="tbProportion" Operator="DataTypeCheck" Type="Double" ErrorMessage="请输入数字"></asp:CompareValidator></td></tr>
        <tr><td></td><td><asp:Button ID="Button3" runat="server" Text="保存" OnClick="Button3_Click" /></td></tr>
    </table>
</asp:Content>
