<%@ Page Language="C#" MasterPageFile="~/master/webmaster.master" Inherits="webmaster_member_type" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="panelAdd" runat="server">
        <table id="TABLE4">
            <tr><td colspan="2"><asp:Label ID="Label1" runat="server"></asp:Label></td></tr>
            <tr><td>类型名称</td><td><asp:TextBox ID="tbTypeName" runat="server"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbTypeName" ErrorMessage="*"></asp:RequiredFieldValidator></td></tr>
            <tr><td>提成比例</td><td><asp:TextBox ID="tbProportion" runat="server"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbProportion" ErrorMessage="*"></asp:RequiredFieldValidator>
                <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="tbProportion" Operator="DataTypeCheck" Type="Double" ErrorMessage="请输入数字"></asp:CompareValidator></td></tr>
            <tr><td>说明</td><td><asp:TextBox ID="tbDescription" runat="server"></asp:TextBox></td></tr>
            <tr><td></td><td><asp:Button ID="Button3" runat="server" OnClick="Button3_Click" />
                <asp:Button ID="Canel" runat="server" Text="取消" CausesValidation="false" OnClick="Canel_Click" /></td></tr>
        </table>
    </asp:Panel>
    <asp:Panel ID="panelList" runat="server">
        <asp:Button ID="btnAdd" runat="server" Text="添加类型" CausesValidation="false" OnClick="btnAdd_Click" />
        <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20"
            OnItemCommand="DataGrid1_ItemCommand" OnPageIndexChanged="DataGrid1_PageIndexChanged">
            <Columns>
                <asp:BoundColumn DataField="TypeName" HeaderText="类型名称"></asp:BoundColumn>
                <asp:BoundColumn DataField="Proportion" HeaderText="提成比例"></asp:BoundColumn>
                <asp:BoundColumn DataField="Description" HeaderText="说明"></asp:BoundColumn>
                <asp:TemplateColumn>
                    <ItemTemplate>
                        <asp:LinkButton runat="server" CommandName="edit" CommandArgument='<%# Eval("UserTypeID") %>' CausesValidation="false">编辑</asp:LinkButton>
                        <asp:LinkButton runat="server" CommandName="del" CommandArgument='<%# Eval("UserTypeID") %>' CausesValidation="false">删除</asp:LinkButton>
                    </ItemTemplate>
                </asp:TemplateColumn>
            </Columns>
        </asp:DataGrid>
    </asp:Panel>
</asp:Content>
