<%@ Page Language="C#" Inherits="webmaster_signin" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>管理员登录</title>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>用户名</td><td><asp:TextBox ID="tbUserName" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbUserName" ErrorMessage="*"></asp:RequiredFieldValidator></td></tr>
        <tr><td>密码</td><td><asp:TextBox ID="tbPassword" runat="server" TextMode="Password"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbPassword" ErrorMessage="*"></asp:RequiredFieldValidator></td></tr>
        <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="登录" OnClick="Button1_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
