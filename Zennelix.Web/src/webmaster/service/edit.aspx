<%@ Page Language="C#" MasterPageFile="~/master/webmaster.master" CodeFile="edit.aspx.cs" Inherits="webmaster_service_edit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>类别</td><td><asp:DropDownList ID="dplBigClass" runat="server" AutoPostBack="True" OnSelectedIndexChanged="dplBigClass_SelectedIndexChanged"></asp:DropDownList>
            <asp:DropDownList ID="dplSmallClass" runat="server"></asp:DropDownList></td></tr>
        <tr><td>标题</td><td><asp:TextBox ID="tbTitle" runat="server"></asp:TextBox></td></tr>
        <tr><td>价格</td><td><asp:TextBox ID="tbPrice" runat="server"></asp:TextBox>
            <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="tbPrice" Operator="DataTypeCheck" Type="Double" ErrorMessage="请填写数字" Display="Dynamic"></asp:CompareValidator></td></tr>
        <tr><td>电话</td><td><asp:TextBox ID="tbPhoneNumber" runat="server"></asp:TextBox></td></tr>
        <tr><td>图片</td><td><asp:Image ID="imgService" runat="server" /><br />
            <asp:FileUpload ID="FileUpload1" runat="server" /><input type="hidden" name="IsUpload" value="true" /></td></tr>
        <tr><td>描述</td><td><asp:TextBox ID="tbDescription" runat="server" TextMode="MultiLine" Rows="6" Columns="60"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:Button ID="Button3" runat="server" Text="保存" OnClick="Button3_Click" />
            <asp:Button ID="Canel" runat="server" Text="取消" CausesValidation="False" OnClick="Canel_Click" /></td></tr>
    </table>
</asp:Content>
