<%@ Page Language="C#" MasterPageFile="~/master/default.master" Inherits="member_service_release" %>
<%@ Register TagPrefix="uc" TagName="MenuControl" Src="~/UserControl/MenuControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="WecomeControl" Src="~/UserControl/WecomeControl.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
    function fileUpload(input) {
        if (!/\.(jpg|jpeg|gif|png|bmp)$/i.test(input.value)) {
            alert('只能上传图片文件!');
        }
    }
    </script>
    <uc:WecomeControl ID="WecomeControl1" runat="server" />
    <uc:MenuControl ID="MenuControl1" runat="server" />
    <table>
        <tr><td>类别</td><td><asp:DropDownList ID="dplBigClass" runat="server" AutoPostBack="True" OnSelectedIndexChanged="dplBigClass_SelectedIndexChanged"></asp:DropDownList> <asp:DropDownList ID="dplSmallClass" runat="server"></asp:DropDownList></td></tr>
        <tr><td>标题</td><td><asp:TextBox ID="tbTitle" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbTitle" ErrorMessage="请填写标题"></asp:RequiredFieldValidator></td></tr>
        <tr><td>描述</td><td><asp:TextBox ID="tbDescription" runat="server" TextMode="MultiLine"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="tbDescription" ErrorMessage="请填写描述"></asp:RequiredFieldValidator></td></tr>
        <tr><td>图片</td><td><asp:FileUpload ID="FileUpload1" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="FileUpload1" Display="Dynamic" ErrorMessage="请选择图片"></asp:RequiredFieldValidator>
            <asp:CustomValidator ID="CustomValidator1" runat="server" ControlToValidate="FileUpload1" Display="Dynamic" ErrorMessage="只能上传图片文件!"></asp:CustomValidator></td></tr>
        <tr><td>电话</td><td><asp:TextBox ID="tbPhoneNumber" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="tbPhoneNumber" ErrorMessage="请填写电话"></asp:RequiredFieldValidator></td></tr>
        <tr><td>价格(元/分钟)</td><td><asp:TextBox ID="tbPrice" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="tbPrice" ErrorMessage="请填写价格"></asp:RequiredFieldValidator></td></tr>
        <tr><td></td><td><asp:Button ID="tbSave" runat="server" Text="发布" OnClick="tbSave_Click" /></td></tr>
    </table>
</asp:Content>
