<%@ Page Language="C#" MasterPageFile="~/master/webmaster.master" Inherits="webmaster_service_ranklist" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DropDownList ID="dplCategory" runat="server" AutoPostBack="True" OnSelectedIndexChanged="dplCategory_SelectedIndexChanged"></asp:DropDownList>
    <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PagerStyle-Mode="NumericPages"
        OnItemCommand="DataGrid1_ItemCommand" OnPageIndexChanged="DataGrid1_PageIndexChanged" OnItemDataBound="DataGrid1_ItemDataBound">
        <Columns>
            <asp:BoundColumn DataField="CategoryName" HeaderText="竞价排名"></asp:BoundColumn>
            <asp:BoundColumn DataField="Title" HeaderText="服务"></asp:BoundColumn>
            <asp:BoundColumn DataField="UserName" HeaderText="会员"></asp:BoundColumn>
            <asp:BoundColumn DataField="StartPrice" HeaderText="起价" DataFormatString="{0:N2}"></asp:BoundColumn>
            <asp:BoundColumn DataField="RankPrice" HeaderText="出价" DataFormatString="{0:N2}"></asp:BoundColumn>
            <asp:BoundColumn DataField="MaxPrice" HeaderText="最高价" DataFormatString="{0:N2}"></asp:BoundColumn>
            <asp:BoundColumn DataField="CreateDateTime" HeaderText="出价时间" DataFormatString="{0:yyyy-MM-dd HH:mm}"></asp:BoundColumn>
            <asp:TemplateColumn>
                <ItemTemplate>
                    <asp:LinkButton ID="btnRank" runat="server" CommandName="ranksuccess" CommandArgument='<%# Eval("ServiceRankID") %>'></asp:LinkButton>
                </ItemTemplate>
            </asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
</asp:Content>
