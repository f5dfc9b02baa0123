<%@ Page Language="C#" MasterPageFile="~/master/webmaster.master" CodeFile="category.aspx.cs" Inherits="webmaster_service_category" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <a href="addcategory.aspx">添加类别</a>
    <asp:DropDownList ID="dplCategory" runat="server" AutoPostBack="True" OnSelectedIndexChanged="dplCategory_SelectedIndexChanged"></asp:DropDownList>
    <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PagerStyle-Mode="NumericPages"
        OnItemCommand="DataGrid1_ItemCommand" OnPageIndexChanged="DataGrid1_PageIndexChanged">
        <Columns>
            <asp:BoundColumn DataField="CategoryID" HeaderText="编号"></asp:BoundColumn>
            <asp:BoundColumn DataField="CategoryName" HeaderText="类别名称"></asp:BoundColumn>
            <asp:BoundColumn DataField="Description" HeaderText="描述"></asp:BoundColumn>
            <asp:HyperLinkColumn Text="编辑" DataNavigateUrlField="CategoryID" DataNavigateUrlFormatString="addcategory.aspx?CategoryID={0}"></asp:HyperLinkColumn>
            <asp:TemplateColumn>
                <ItemTemplate>
                    <asp:LinkButton ID="btnDel" runat="server" CommandName="del" CommandArgument='<%# Eval("CategoryID") %>' OnClientClick="return confirm('确定删除吗?');">删除</asp:LinkButton>
                </ItemTemplate>
            </asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
</asp:Content>
