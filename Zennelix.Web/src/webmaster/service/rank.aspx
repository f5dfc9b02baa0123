<%@ Page Language="C#" MasterPageFile="~/master/webmaster.master" CodeFile="rank.aspx.cs" Inherits="webmaster_service_rank" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <a href="addRank.aspx">添加竞价排名</a>
    <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PagerStyle-Mode="NumericPages"
        OnItemCommand="DataGrid1_ItemCommand" OnPageIndexChanged="DataGrid1_PageIndexChanged">
        <Columns>
            <asp:BoundColumn DataField="CategoryName" HeaderText="名称"></asp:BoundColumn>
            <asp:BoundColumn DataField="Rank" HeaderText="排名"></asp:BoundColumn>
            <asp:BoundColumn DataField="Price" HeaderText="起价" DataFormatString="{0:N2}"></asp:BoundColumn>
            <asp:BoundColumn DataField="StartTime" HeaderText="开始时间" DataFormatString="{0:yyyy-MM-dd}"></asp:BoundColumn>
            <asp:BoundColumn DataField="EndTime" HeaderText="结束时间" DataFormatString="{0:yyyy-MM-dd}"></asp:BoundColumn>
            <asp:TemplateColumn HeaderText="状态">
                <ItemTemplate>
                    <asp:LinkButton ID="btnState" runat="server" CommandName="changestate" CommandArgument='<%# Eval("ServiceRankCategoryID") %>'><%# (bool)Eval("State") ? "已启用" : "已停用" %></asp:LinkButton>
                </ItemTemplate>
            </asp:TemplateColumn>
            <asp:HyperLinkColumn Text="编辑" DataNavigateUrlField="ServiceRankCategoryID" DataNavigateUrlFormatString="addRank.aspx?ServiceRankCategoryID={0}"></asp:HyperLinkColumn>
            <asp:HyperLinkColumn Text="竞价" DataNavigateUrlField="ServiceRankCategoryID" DataNavigateUrlFormatString="ranklist.aspx?categoryId={0}"></asp:HyperLinkColumn>
            <asp:TemplateColumn>
                <ItemTemplate>
                    <asp:LinkButton ID="btnDel" runat="server" CommandName="del" CommandArgument='<%# Eval("ServiceRankCategoryID") %>' OnClientClick="return confirm('确定删除吗?');">删除</asp:LinkButton>
                </ItemTemplate>
            </asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
</asp:Content>
