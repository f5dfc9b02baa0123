<%@ Page Language="C#" MasterPageFile="~/master/webmaster.master" CodeFile="list.aspx.cs" Inherits="webmaster_admin_list" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div>
        用户名 <asp:TextBox ID="usr" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="usr" ErrorMessage="*"></asp:RequiredFieldValidator>
        密码 <asp:TextBox ID="pwd" runat="server" TextMode="Password"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="pwd" ErrorMessage="*"></asp:RequiredFieldValidator>
        <asp:Button ID="Button3" runat="server" Text="添加" OnClick="Button3_Click" />
    </div>
    <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" OnDeleteCommand="DataGrid1_DeleteCommand">
        <Columns>
            <asp:BoundColumn DataField="UserName" HeaderText="用户名"></asp:BoundColumn>
            <asp:BoundColumn DataField="CreateDateTime" HeaderText="创建时间"></asp:BoundColumn>
            <asp:ButtonColumn CommandName="Delete" Text="删除" CausesValidation="false"></asp:ButtonColumn>
        </Columns>
    </asp:DataGrid>
</asp:Content>
