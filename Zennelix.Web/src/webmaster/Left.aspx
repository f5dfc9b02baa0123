<%@ Page Language="C#" Inherits="WebMaster_left" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
    <div>管理员: <asp:Label ID="lbUserName" runat="server"></asp:Label></div>
    <div>
        <a href="main.aspx" target="main">系统设置</a><br />
        <a href="bill.aspx" target="main">资金流水</a><br />
        <a href="admin/list.aspx" target="main">管理员</a><br />
        <a href="admin/changePass.aspx" target="main">修改密码</a><br />
        <a href="members/list.aspx" target="main">会员管理</a><br />
        <a href="member/type.aspx" target="main">会员类型</a><br />
        <a href="member/import.aspx" target="main">导入帐号</a><br />
        <a href="news/list.aspx" target="main">新闻列表</a><br />
        <a href="news/add.aspx" target="main">添加新闻</a><br />
        <a href="news/type.aspx" target="main">新闻分类</a><br />
        <a href="service/list.aspx" target="main">服务列表</a><br />
        <a href="service/category.aspx" target="main">服务分类</a><br />
        <a href="service/rank.aspx" target="main">竞价排名</a><br />
        <a href="service/ranklist.aspx" target="main">竞价记录</a><br />
        <a href="service/callhistory.aspx" target="main">通话记录</a>
    </div>
    </form>
</body>
</html>
