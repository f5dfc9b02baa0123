<%@ Page Language="C#" MasterPageFile="~/master/default.master" CodeFile="findpass.aspx.cs" Inherits="findpass" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table id="TABLE1" runat="server">
        <tr><td>用户名</td><td><asp:TextBox ID="tbUserName" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbUserName" ValidationGroup="Step1" Display="Dynamic" ErrorMessage="请填写用户名"></asp:RequiredFieldValidator></td></tr>
        <tr><td></td><td>
            <asp:Button ID="Button1" runat="server" Text="下一步" ValidationGroup="Step1" OnClick="Button1_Click" />
            <asp:Button ID="Button2" runat="server" Text="取消" CausesValidation="false" OnClick="Button2_Click" />
        </td></tr>
    </table>
    <table id="TABLE2" runat="server">
        <tr><td>密码提示问题</td><td><asp:Label ID="lbQuestion" runat="server"></asp:Label></td></tr>
        <tr><td>问题答案</td><td><asp:TextBox ID="tbAnswer" runat="server"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:Button ID="Button3" runat="server" Text="下一步" CausesValidation="false" OnClick="Button3_Click" /></td></tr>
    </table>
    <table id="TABLE3" runat="server">
        <tr><td>新密码</td><td><asp:TextBox ID="tbPassword" runat="server" TextMode="Password"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbPassword" ValidationGroup="Step3" Display="Dynamic" ErrorMessage="请填写新密码"></asp:RequiredFieldValidator></td></tr>
        <tr><td>确认新密码</td><td><asp:TextBox ID="tbConfirmPassword" runat="server" TextMode="Password"></asp:TextBox>
            <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="tbConfirmPassword" ControlToCompare="tbPassword" ValidationGroup="Step3" Display="Dynamic" ErrorMessage="两次输入的密码不一致"></asp:CompareValidator></td></tr>
        <tr><td></td><td>
            <asp:Button ID="Button5" runat="server" Text="确定" ValidationGroup="Step3" OnClick="Button5_Click" />
            <asp:Button ID="Button4" runat="server" Text="取消" CausesValidation="false" OnClick="Button4_Click" />
        </td></tr>
    </table>
</asp:Content>
