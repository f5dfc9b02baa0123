<%@ Page Language="C#" CodeFile="default.aspx.cs" Inherits="WebMaster_Default" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Frameset//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-frameset.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>后台管理</title>
</head>
<frameset rows="60,*">
    <frame name="top" src="top.aspx" scrolling="no" />
    <frameset cols="180,*">
        <frame name="left" src="Left.aspx" />
        <frame name="main" src="main.aspx" />
    </frameset>
</frameset>
</html>
