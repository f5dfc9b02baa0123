<%@ Page Language="C#" MasterPageFile="~/master/default.master" CodeFile="Default.aspx.cs" Inherits="_Default" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div>
        用户名 <asp:TextBox ID="tbUserName" runat="server"></asp:TextBox>
        密码 <asp:TextBox ID="tbPassword" runat="server" TextMode="Password"></asp:TextBox>
        <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="登录" OnClick="ImageButton1_Click" />
    </div>
    <h3>最新会员</h3>
    <asp:Repeater ID="userList" runat="server">
        <ItemTemplate>
            <div><%# Eval("UserName") %> <%# Eval("CreateDatetime", "{0:yyyy-MM-dd}") %></div>
        </ItemTemplate>
    </asp:Repeater>
    <h3>新闻</h3>
    <asp:Repeater ID="NewsList" runat="server">
        <ItemTemplate>
            <div><a href="detail.aspx?PKID=<%# Eval("NewsID") %>"><%# Eval("Title") %></a> <%# Eval("CreateDateTime", "{0:yyyy-MM-dd}") %></div>
        </ItemTemplate>
    </asp:Repeater>
    <h3>推荐服务</h3>
    <asp:Repeater ID="ServiceList" runat="server">
        <ItemTemplate>
            <div><a href="view.aspx?ServiceID=<%# Eval("ServiceID") %>"><%# Eval("Title") %></a> <%# Eval("UserName") %> <%# Eval("Price", "{0:N2}") %>元/分钟</div>
        </ItemTemplate>
    </asp:Repeater>
</asp:Content>
