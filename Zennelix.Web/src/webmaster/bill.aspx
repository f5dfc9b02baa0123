<%@ Page Language="C#" MasterPageFile="~/master/webmaster.master" CodeFile="bill.aspx.cs" Inherits="webmaster_bill" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div>充值合计: <asp:Label ID="lbChargeCount" runat="server"></asp:Label> 付款合计: <asp:Label ID="lbPaymentCount" runat="server"></asp:Label></div>
    <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20"
        OnItemCommand="DataGrid1_ItemCommand" OnPageIndexChanged="DataGrid1_PageIndexChanged">
        <Columns>
            <asp:BoundColumn DataField="TypeName" HeaderText="类型"></asp:BoundColumn>
            <asp:BoundColumn DataField="UserName" HeaderText="用户名"></asp:BoundColumn>
            <asp:BoundColumn DataField="OrderID" HeaderText="单号"></asp:BoundColumn>
            <asp:BoundColumn DataField="Amount" HeaderText="金额" DataFormatString="{0:N2}"></asp:BoundColumn>
            <asp:BoundColumn DataField="Balance" HeaderText="余额" DataFormatString="{0:N2}"></asp:BoundColumn>
            <asp:BoundColumn DataField="Remark" HeaderText="说明"></asp:BoundColumn>
            <asp:BoundColumn DataField="CreateTime" HeaderText="时间"></asp:BoundColumn>
        </Columns>
    </asp:DataGrid>
</asp:Content>
