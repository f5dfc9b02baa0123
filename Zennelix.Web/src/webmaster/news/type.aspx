<%@ Page Language="C#" MasterPageFile="~/master/webmaster.master" Inherits="webmaster_news_type" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="panelAdd" runat="server">
        <table id="TABLE4" runat="server">
            <tr><td colspan="2"><asp:Label ID="Label1" runat="server"></asp:Label></td></tr>
            <tr><td>上级类型</td><td><asp:DropDownList ID="dplTypeList" runat="server"></asp:DropDownList></td></tr>
            <tr><td>类型名称</td><td><asp:TextBox ID="tbTypeName" runat="server"></asp:TextBox></td></tr>
            <tr><td></td><td><asp:Button ID="Button3" runat="server" OnClick="Button3_Click" />
                <asp:Button ID="Canel" runat="server" Text="取消" OnClick="Canel_Click" /></td></tr>
        </table>
    </asp:Panel>
    <asp:Panel ID="panelList" runat="server">
        <asp:DropDownList ID="dplTypeList2" runat="server" AutoPostBack="True" OnSelectedIndexChanged="dplTypeList2_SelectedIndexChanged"></asp:DropDownList>
        <asp:Button ID="Button4" runat="server" Text="查询" />
        <asp:Button ID="btnAdd" runat="server" Text="添加分类" OnClick="btnAdd_Click" />
        <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="False" AllowPaging="True"
            OnItemCommand="DataGrid1_ItemCommand" OnPageIndexChanged="DataGrid1_PageIndexChanged">
            <Columns>
                <asp:BoundColumn DataField="TypeId" HeaderText="编号"></asp:BoundColumn>
                <asp:BoundColumn DataField="TypeName" HeaderText="类型名称"></asp:BoundColumn>
                <asp:TemplateColumn>
                    <ItemTemplate>
                        <asp:LinkButton ID="btnEdit" runat="server" CommandName="edit" CommandArgument='<%# Eval("TypeId") %>'>编辑</asp:LinkButton>
                        <asp:LinkButton ID="btnDel" runat="server" CommandName="del" CommandArgument='<%# Eval("TypeId") %>' OnClientClick="return confirm('删除类型将同时删除其下的新闻，确定删除吗?');">删除</asp:LinkButton>
                    </ItemTemplate>
                </asp:TemplateColumn>
            </Columns>
        </asp:DataGrid>
    </asp:Panel>
</asp:Content>
