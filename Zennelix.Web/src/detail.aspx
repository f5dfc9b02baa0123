<%@ Page Language="C#" CodeFile="detail.aspx.cs" Inherits="detail" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title></title>
</head>
<body>
    <h3><asp:Label ID="lbTitle" runat="server"></asp:Label></h3>
    <div><asp:Label ID="lbCreateDateTime" runat="server"></asp:Label> 点击: <asp:Label ID="lbHots" runat="server"></asp:Label></div>
    <div><asp:Literal ID="lbContents" runat="server"></asp:Literal></div>
</body>
</html>
