<%@ Page Language="C#" MasterPageFile="~/master/webmaster.master" Inherits="WebMaster_news_Edit" ValidateRequest="false" %>
<%@ Register TagPrefix="FCKeditorV2" Namespace="System.Controls.FCKeditor" Assembly="System.Web.Pages" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table id="TABLE4">
        <tr><td colspan="2"><asp:Label ID="Label1" runat="server" Text="编辑新闻"></asp:Label></td></tr>
        <tr><td>标题</td><td><asp:TextBox ID="tbTitle" runat="server"></asp:TextBox></td></tr>
        <tr><td>标签</td><td><asp:TextBox ID="tbTag" runat="server"></asp:TextBox></td></tr>
        <tr><td>推荐次数</td><td><asp:TextBox ID="tbCommendTimes" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbCommendTimes" ErrorMessage="*" Display="Dynamic"></asp:RequiredFieldValidator>
            <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="tbCommendTimes" Operator="DataTypeCheck" Type="Integer" ErrorMessage="请填写整数" Display="Dynamic"></asp:CompareValidator></td></tr>
        <tr><td>内容</td><td><FCKeditorV2:FCKeditor ID="tbContents" runat="server" Rows="15" Columns="80"></FCKeditorV2:FCKeditor></td></tr>
        <tr><td></td><td><asp:Button ID="Button3" runat="server" Text="保存" OnClick="Button3_Click" />
            <asp:Button ID="Canel" runat="server" Text="取消" CausesValidation="False" OnClick="Canel_Click" /></td></tr>
    </table>
</asp:Content>
