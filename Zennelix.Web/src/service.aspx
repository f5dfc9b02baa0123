<%@ Page Language="C#" MasterPageFile="~/master/default.master" CodeFile="service.aspx.cs" Inherits="service" %>
<%@ Register TagPrefix="cc" Namespace="System.Controls" Assembly="System.Web.Pages" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        // Posts the chosen sort ("Field direction") back through the PostData control; the group headers have no value.
        function setSort(select, uniqueId) {
            var value = select.options[select.selectedIndex].value;
            if (value == '') {
                return;
            }
            __doPostBack(uniqueId, value);
        }
    </script>
    <asp:Repeater ID="rplServiceCategory" runat="server">
        <ItemTemplate>
            <div><%# Eval("CategoryName") %>: <%# GetSubCategory(Eval("CategoryID")) %></div>
        </ItemTemplate>
    </asp:Repeater>
    <div>
        <asp:TextBox ID="tbKeywords" runat="server"></asp:TextBox>
        <asp:RadioButton ID="rbService" runat="server" GroupName="SearchType" Text="服务" Checked="true" />
        <asp:RadioButton ID="rbUserName" runat="server" GroupName="SearchType" Text="提供者" />
        <asp:ImageButton ID="btnSearch" runat="server" AlternateText="搜索" OnClick="btnSearch_Click" />
    </div>
    <div>
        排序: <asp:Button ID="btnSortHits" runat="server" Text="人气" OnClick="btnSortHits_Click" />
        <asp:Button ID="btnSortPrice" runat="server" Text="费率" OnClick="btnSortPrice_Click" />
        <asp:DropDownList ID="dplSort" runat="server"></asp:DropDownList>
        <cc:PostData ID="PostData1" runat="server" OnClick="PostData1_Click" />
    </div>
    <table>
        <tr><th>服务</th><th>提供者</th><th>类别</th><th>费率</th><th>人气</th></tr>
        <asp:Repeater ID="ServiceList" runat="server">
            <ItemTemplate>
                <tr>
                    <td><a href="view.aspx?ServiceID=<%# Eval("ServiceID") %>"><%# Eval("Title") %></a></td>
                    <td><%# Eval("UserName") %></td>
                    <td><%# Eval("CategoryName") %></td>
                    <td><%# Eval("Price", "{0:N2}") %>元/分钟</td>
                    <td><%# Eval("Hits") %></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <cc:Pager ID="Pager1" runat="server" />
</asp:Content>
