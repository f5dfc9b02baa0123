<%@ Page Language="C#" MasterPageFile="~/master/webmaster.master" Inherits="webmaster_service_callhistory" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="False" AllowPaging="True"
        OnItemCommand="DataGrid1_ItemCommand" OnPageIndexChanged="DataGrid1_PageIndexChanged">
        <Columns>
            <asp:BoundColumn DataField="UserName" HeaderText="会员"></asp:BoundColumn>
            <asp:BoundColumn DataField="UserPhoneNumber" HeaderText="主叫电话"></asp:BoundColumn>
            <asp:BoundColumn DataField="Title" HeaderText="服务"></asp:BoundColumn>
            <asp:BoundColumn DataField="ServicePhoneNumber" HeaderText="服务电话"></asp:BoundColumn>
            <asp:BoundColumn DataField="Price" HeaderText="价格" DataFormatString="{0:N2}"></asp:BoundColumn>
            <asp:BoundColumn DataField="StartTime" HeaderText="开始时间" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}"></asp:BoundColumn>
            <asp:BoundColumn DataField="EndTime" HeaderText="结束时间" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}"></asp:BoundColumn>
            <asp:TemplateColumn HeaderText="状态">
                <ItemTemplate><%# GetCallStatus(Eval("Status"), Eval("Cause")) %></ItemTemplate>
            </asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
</asp:Content>
