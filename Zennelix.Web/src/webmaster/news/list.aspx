<%@ Page Language="C#" MasterPageFile="~/master/webmaster.master" CodeFile="list.aspx.cs" Inherits="webmaster_news_list" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <a href="add.aspx">添加新闻</a>
    <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="False" AllowPaging="True"
        OnItemCommand="DataGrid1_ItemCommand" OnPageIndexChanged="DataGrid1_PageIndexChanged">
        <Columns>
            <asp:BoundColumn DataField="Title" HeaderText="标题"></asp:BoundColumn>
            <asp:BoundColumn DataField="TypeName" HeaderText="类别"></asp:BoundColumn>
            <asp:BoundColumn DataField="Tags" HeaderText="标签"></asp:BoundColumn>
            <asp:BoundColumn DataField="Hits" HeaderText="点击"></asp:BoundColumn>
            <asp:BoundColumn DataField="CommendTimes" HeaderText="推荐"></asp:BoundColumn>
            <asp:BoundColumn DataField="CreateDateTime" HeaderText="发布时间" DataFormatString="{0:yyyy-MM-dd HH:mm}"></asp:BoundColumn>
            <asp:HyperLinkColumn Text="编辑" DataNavigateUrlField="NewsID" DataNavigateUrlFormatString="Edit.aspx?NewsID={0}"></asp:HyperLinkColumn>
            <asp:TemplateColumn>
                <ItemTemplate>
                    <asp:LinkButton ID="btnDel" runat="server" CommandName="del" CommandArgument='<%# Eval("NewsID") %>' OnClientClick="return confirm('确定删除吗?');">删除</asp:LinkButton>
                </ItemTemplate>
            </asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
</asp:Content>
