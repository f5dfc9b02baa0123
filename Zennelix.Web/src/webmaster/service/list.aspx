<%@ Page Language="C#" MasterPageFile="~/master/webmaster.master" CodeFile="list.aspx.cs" Inherits="webmaster_service_list" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DropDownList ID="dplParent" runat="server" AutoPostBack="True" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged"></asp:DropDownList>
    <asp:DropDownList ID="dplCategory" runat="server"></asp:DropDownList>
    <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="False" AllowPaging="True"
        OnItemCommand="DataGrid1_ItemCommand" OnPageIndexChanged="DataGrid1_PageIndexChanged">
        <Columns>
            <asp:BoundColumn DataField="ServiceNumber" HeaderText="服务号"></asp:BoundColumn>
            <asp:BoundColumn DataField="Title" HeaderText="标题"></asp:BoundColumn>
            <asp:BoundColumn DataField="CategoryName" HeaderText="类别"></asp:BoundColumn>
            <asp:BoundColumn DataField="UserName" HeaderText="会员"></asp:BoundColumn>
            <asp:BoundColumn DataField="PhoneNumber" HeaderText="电话"></asp:BoundColumn>
            <asp:BoundColumn DataField="Price" HeaderText="价格" DataFormatString="{0:N2}"></asp:BoundColumn>
            <asp:BoundColumn DataField="State" HeaderText="状态"></asp:BoundColumn>
            <asp:BoundColumn DataField="CreateTime" HeaderText="发布时间" DataFormatString="{0:yyyy-MM-dd HH:mm}"></asp:BoundColumn>
            <asp:HyperLinkColumn Text="编辑" DataNavigateUrlField="ServiceID" DataNavigateUrlFormatString="edit.aspx?ServiceID={0}"></asp:HyperLinkColumn>
        </Columns>
    </asp:DataGrid>
</asp:Content>
