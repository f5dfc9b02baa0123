<%@ Page Language="C#" MasterPageFile="~/master/webmaster.master" CodeFile="addRank.aspx.cs" Inherits="webmaster_service_addrank" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td colspan="2"><asp:Label ID="Label1" runat="server" Text="添加竞价排名"></asp:Label></td></tr>
        <tr><td>名称</td><td><asp:TextBox ID="tbCategoryName" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbCategoryName" ErrorMessage="*"></asp:RequiredFieldValidator></td></tr>
        <tr><td>起价</td><td><asp:TextBox ID="tbPrice" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbPrice" ErrorMessage="*" Display="Dynamic"></asp:RequiredFieldValidator>
            <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="tbPrice" Operator="DataTypeCheck" Type="Double" ErrorMessage="请填写数字" Display="Dynamic"></asp:CompareValidator></td></tr>
        <tr><td>排名</td><td><asp:TextBox ID="tbRank" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="tbRank" ErrorMessage="*" Display="Dynamic"></asp:RequiredFieldValidator>
            <asp:CompareValidator ID="CompareValidator2" runat="server" ControlToValidate="tbRank" Operator="DataTypeCheck" Type="Integer" ErrorMessage="请填写整数" Display="Dynamic"></asp:CompareValidator></td></tr>
        <tr><td>开始时间</td><td><asp:TextBox ID="tbStartTime" runat="server"></asp:TextBox></td></tr>
        <tr><td>结束时间</td><td><asp:TextBox ID="tbEndTime" runat="server"></asp:TextBox></td></tr>
        <tr><td>描述</td><td><asp:TextBox ID="tbDescription" runat="server" TextMode="MultiLine" Rows="4" Columns="60"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:Button ID="Button3" runat="server" Text="添加" OnClick="Button3_Click" />
            <asp:Button ID="Canel" runat="server" Text="取消" CausesValidation="False" OnClick="Canel_Click" /></td></tr>
    </table>
</asp:Content>
