<%@ Page Language="C#" CodeFile="evaluate.aspx.cs" Inherits="evaluate" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>评价</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <asp:RadioButtonList ID="rblEvaluation" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
            <asp:ListItem Value="5">好评</asp:ListItem>
            <asp:ListItem Value="3">中评</asp:ListItem>
            <asp:ListItem Value="1">差评</asp:ListItem>
        </asp:RadioButtonList>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="rblEvaluation" Display="Dynamic" ErrorMessage="请选择评价"></asp:RequiredFieldValidator>
    </div>
    <div>理由<br /><asp:TextBox ID="tbReason" runat="server" TextMode="MultiLine"></asp:TextBox></div>
    <asp:Button ID="Button1" runat="server" Text="提交" OnClick="Button1_Click" />
    </form>
</body>
</html>
