<%@ Page Language="C#" MasterPageFile="~/master/webmaster.master" Inherits="webmaster_members_detail" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table id="TABLE4" runat="server">
        <tr><td colspan="2"><asp:Label ID="Label1" runat="server" Text="会员资料"></asp:Label></td></tr>
        <tr><td>用户名</td><td><asp:Label ID="lbAccountName" runat="server"></asp:Label></td></tr>
        <tr><td>昵称</td><td><asp:Label ID="lbNickName" runat="server"></asp:Label></td></tr>
        <tr><td>真实姓名</td><td><asp:Label ID="lbActualName" runat="server"></asp:Label></td></tr>
        <tr><td>开户银行</td><td><asp:Label ID="lbAccountBank" runat="server"></asp:Label></td></tr>
        <tr><td>银行帐号</td><td><asp:Label ID="lbAccountNumber" runat="server"></asp:Label></td></tr>
        <tr><td>性别</td><td><asp:Label ID="lbGender" runat="server"></asp:Label></td></tr>
        <tr><td>密码问题</td><td><asp:Label ID="lbQuestion" runat="server"></asp:Label></td></tr>
        <tr><td>密码答案</td><td><asp:Label ID="lbAnswer" runat="server"></asp:Label></td></tr>
        <tr><td>电子邮件</td><td><asp:Label ID="lbEmail" runat="server"></asp:Label></td></tr>
        <tr><td>手机</td><td><asp:Label ID="lbMobile" runat="server"></asp:Label></td></tr>
        <tr><td>电话</td><td><asp:Label ID="lbPhone" runat="server"></asp:Label></td></tr>
        <tr><td>地址</td><td><asp:Label ID="lbAddress" runat="server"></asp:Label></td></tr>
        <tr><td>邮编</td><td><asp:Label ID="lbPostCode" runat="server"></asp:Label></td></tr>
        <tr><td>主页</td><td><asp:Label ID="lbHomePage" runat="server"></asp:Label></td></tr>
        <tr><td>余额</td><td><asp:Label ID="lbBlance" runat="server"></asp:Label></td></tr>
        <tr><td>提成比例</td><td><asp:Label ID="lbProportion" runat="server"></asp:Label></td></tr>
        <tr><td>注册时间</td><td><asp:Label ID="lbCreateDateTime" runat="server"></asp:Label></td></tr>
        <tr><td>登录次数</td><td><asp:Label ID="lbLogintimes" runat="server"></asp:Label></td></tr>
        <tr><td>最后登录时间</td><td><asp:Label ID="lbLastLoginTime" runat="server"></asp:Label></td></tr>
        <tr><td>最后登录地址</td><td><asp:Label ID="lbLastLoginAddress" runat="server"></asp:Label></td></tr>
    </table>
</asp:Content>
