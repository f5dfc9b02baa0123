<%@ Page Language="C#" MasterPageFile="~/master/webmaster.master" Inherits="webmaster_members_edit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table id="TABLE4" runat="server">
        <tr><td colspan="2"><asp:Label ID="Label1" runat="server" Text="编辑会员"></asp:Label></td></tr>
        <tr><td>用户名</td><td><asp:Label ID="lbAccountName" runat="server"></asp:Label></td></tr>
        <tr><td>会员类型</td><td><asp:DropDownList ID="dplUserType" runat="server"></asp:DropDownList></td></tr>
        <tr><td>昵称</td><td><asp:TextBox ID="tbNickName" runat="server"></asp:TextBox></td></tr>
        <tr><td>真实姓名</td><td><asp:TextBox ID="tbActualName" runat="server"></asp:TextBox></td></tr>
        <tr><td>开户银行</td><td><asp:TextBox ID="tbAccountBank" runat="server"></asp:TextBox></td></tr>
        <tr><td>银行帐号</td><td><asp:TextBox ID="tbAccountNumber" runat="server"></asp:TextBox></td></tr>
        <tr><td>性别</td><td><asp:RadioButtonList ID="rblGender" runat="server" RepeatDirection="Horizontal">
            <asp:ListItem Value="1">男</asp:ListItem>
            <asp:ListItem Value="0">女</asp:ListItem>
        </asp:RadioButtonList></td></tr>
        <tr><td>密码问题</td><td><asp:TextBox ID="tbQuestion" runat="server"></asp:TextBox></td></tr>
        <tr><td>密码答案</td><td><asp:TextBox ID="tbAnswer" runat="server"></asp:TextBox></td></tr>
        <tr><td>电子邮件</td><td><asp:TextBox ID="tbEmail" runat="server"></asp:TextBox></td></tr>
        <tr><td>手机</td><td><asp:TextBox ID="tbMobile" runat="server"></asp:TextBox></td></tr>
        <tr><td>电话</td><td><asp:TextBox ID="tbPhone" runat="server"></asp:TextBox></td></tr>
        <tr><td>地址</td><td><asp:TextBox ID="tbAddress" runat="server"></asp:TextBox></td></tr>
        <tr><td>邮编</td><td><asp:TextBox ID="tbPostCode" runat="server"></asp:TextBox></td></tr>
        <tr><td>主页</td><td><asp:TextBox ID="tbHomePage" runat="server"></asp:TextBox></td></tr>
        <tr><td>余额</td><td><asp:TextBox ID="tbBalance" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbBalance" ErrorMessage="*"></asp:RequiredFieldValidator>
            <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="tbBalance" Operator="DataTypeCheck" Type="Currency" ErrorMessage="请输入金额"></asp:CompareValidator></td></tr>
        <tr><td>提成比例</td><td><asp:TextBox ID="tbProportion" runat="server"></asp:TextBox>
            <asp:CompareValidator ID="CompareValidator2" runat="server" ControlToValidate="tbProportion" Operator="DataTypeCheck" Type="Double" ErrorMessage="请输入数字"></asp:CompareValidator></td></tr>
        <tr><td></td><td><asp:Button ID="Button3" runat="server" Text="保存" OnClick="Button3_Click" />
            <asp:Button ID="Canel" runat="server" Text="取消" CausesValidation="false" OnClick="Canel_Click" /></td></tr>
    </table>
</asp:Content>
