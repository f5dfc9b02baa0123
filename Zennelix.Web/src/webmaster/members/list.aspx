<%@ Page Language="C#" MasterPageFile="~/master/webmaster.master" CodeFile="list.aspx.cs" Inherits="webmaster_members_list" %>
<%@ Register TagPrefix="cc" Namespace="System.Controls" Assembly="System.Web.Pages" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20"
        OnItemCommand="DataGrid1_ItemCommand" OnPageIndexChanged="DataGrid1_PageIndexChanged">
        <Columns>
            <asp:TemplateColumn>
                <ItemTemplate><input type="checkbox" name="CheckItem" value="<%# Eval("UserID") %>" /></ItemTemplate>
            </asp:TemplateColumn>
            <asp:BoundColumn DataField="UserName" HeaderText="用户名"></asp:BoundColumn>
            <asp:BoundColumn DataField="TypeName" HeaderText="类型"></asp:BoundColumn>
            <asp:BoundColumn DataField="Balance" HeaderText="余额" DataFormatString="{0:N2}"></asp:BoundColumn>
            <asp:BoundColumn DataField="Enabled" HeaderText="启用"></asp:BoundColumn>
            <asp:BoundColumn DataField="Authentication" HeaderText="激活"></asp:BoundColumn>
            <asp:BoundColumn DataField="CreateDatetime" HeaderText="注册时间"></asp:BoundColumn>
            <asp:TemplateColumn>
                <ItemTemplate>
                    <a href="detail.aspx?UserID=<%# Eval("UserID") %>">详细</a>
                    <a href="edit.aspx?UserID=<%# Eval("UserID") %>">编辑</a>
                    <a href="changepass.aspx?UserID=<%# Eval("UserID") %>">密码</a>
                    <a href="../bill.aspx?UserID=<%# Eval("UserID") %>">帐单</a>
                </ItemTemplate>
            </asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <div>
        <asp:DropDownList ID="dplType" runat="server"></asp:DropDownList>
        <asp:Button ID="Button1" runat="server" Text="移动到" OnClick="Button1_Click" />
        <cc:PostData ID="PostData1" runat="server" OnClick="PostData1_Click" />
        <input type="button" value="冻结" onclick="__doPostBack('<%= PostData1.UniqueID %>','freeze')" />
        <input type="button" value="解冻" onclick="__doPostBack('<%= PostData1.UniqueID %>','free')" />
        <input type="button" value="激活" onclick="__doPostBack('<%= PostData1.UniqueID %>','active')" />
        <input type="button" value="删除" onclick="__doPostBack('<%= PostData1.UniqueID %>','delete')" />
    </div>
</asp:Content>
