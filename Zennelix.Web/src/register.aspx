<%@ Page Language="C#" MasterPageFile="~/master/default.master" Inherits="register" %>
<%@ Register TagPrefix="cc" Namespace="System.Controls" Assembly="System.Web.Pages" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>用户名</td><td>
            <asp:TextBox ID="tbUserName" runat="server"></asp:TextBox>
            <asp:Button ID="Button2" runat="server" Text="检查用户名" CausesValidation="false" OnClick="Button2_Click" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbUserName" Display="Dynamic" ErrorMessage="请填写用户名"></asp:RequiredFieldValidator>
            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="tbUserName" Display="Dynamic" ValidationExpression="\w{3,20}" ErrorMessage="用户名为3-20位字母、数字或下划线"></asp:RegularExpressionValidator>
        </td></tr>
        <tr><td>密码</td><td>
            <asp:TextBox ID="tbPassword" runat="server" TextMode="Password"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbPassword" Display="Dynamic" ErrorMessage="请填写密码"></asp:RequiredFieldValidator>
            <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="tbPassword" Display="Dynamic" ValidationExpression=".{6,20}" ErrorMessage="密码为6-20位"></asp:RegularExpressionValidator>
        </td></tr>
        <tr><td>确认密码</td><td>
            <asp:TextBox ID="tbConfirmPassword" runat="server" TextMode="Password"></asp:TextBox>
            <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="tbConfirmPassword" ControlToCompare="tbPassword" Display="Dynamic" ErrorMessage="两次输入的密码不一致"></asp:CompareValidator>
        </td></tr>
        <tr><td>密码提示问题</td><td>
            <asp:DropDownList ID="dplSecurityQuestion" runat="server">
                <asp:ListItem>您的出生地是?</asp:ListItem>
                <asp:ListItem>您母亲的名字是?</asp:ListItem>
                <asp:ListItem>您最喜欢的颜色是?</asp:ListItem>
            </asp:DropDownList>
        </td></tr>
        <tr><td>问题答案</td><td>
            <asp:TextBox ID="tbSecurityAnswer" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="tbSecurityAnswer" Display="Dynamic" ErrorMessage="请填写问题答案"></asp:RequiredFieldValidator>
        </td></tr>
        <tr><td>性别</td><td>
            <asp:RadioButtonList ID="rblGender" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                <asp:ListItem Value="1" Selected="True">男</asp:ListItem>
                <asp:ListItem Value="0">女</asp:ListItem>
            </asp:RadioButtonList>
        </td></tr>
        <tr><td>电子邮件</td><td>
            <asp:TextBox ID="tbEmail" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="tbEmail" Display="Dynamic" ErrorMessage="请填写电子邮件"></asp:RequiredFieldValidator>
            <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="tbEmail" Display="Dynamic" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="电子邮件格式不正确"></asp:RegularExpressionValidator>
        </td></tr>
        <tr><td>验证码</td><td>
            <asp:TextBox ID="tbCheckCode" runat="server"></asp:TextBox> <cc:CheckCode ID="imgCheckCode" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="tbCheckCode" Display="Dynamic" ErrorMessage="请填写验证码"></asp:RequiredFieldValidator>
        </td></tr>
        <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="注册" OnClick="Button1_Click" /></td></tr>
    </table>
</asp:Content>
