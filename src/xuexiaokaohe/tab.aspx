<%@ Page Language="C#" AutoEventWireup="true" Inherits="xuexiaokaohe.tab" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>资产分类</title>
</head>
<body>
    <form id="form1" runat="server">
        资产分类：<asp:DropDownList ID="ddlzichanfenleiid" runat="server" DataSourceID="SqlDataSource1" DataTextField="ZichanfenleiName" DataValueField="Zichanfenleiid"></asp:DropDownList>
        <asp:ImageButton ID="ImageButton5" runat="server" AlternateText="查询" OnClick="ImageButton5_Click" />
        <asp:GridView ID="gdv" runat="server" DataSourceID="SqlDataSource1" AllowPaging="True" PageSize="3" AutoGenerateColumns="False" DataKeyNames="id">
            <PagerSettings Visible="False" />
            <Columns>
                <asp:BoundField DataField="bianhao" HeaderText="编号" />
                <asp:BoundField DataField="ZichanfenleiName" HeaderText="资产分类" />
            </Columns>
        </asp:GridView>
        <asp:SqlDataSource ID="SqlDataSource1" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:ConnectionString %>"
            SelectCommand="select * from zichanfenlei order by id"></asp:SqlDataSource>
        <asp:ImageButton ID="BtnFirst" runat="server" AlternateText="首页" CommandArgument="first" OnClick="PagerButtonClick" />
        <asp:ImageButton ID="BtnPre" runat="server" AlternateText="上一页" CommandArgument="prev" OnClick="PagerButtonClick" />
        <asp:ImageButton ID="BtnNext" runat="server" AlternateText="下一页" CommandArgument="next" OnClick="PagerButtonClick" />
        <asp:ImageButton ID="BtnLast" runat="server" AlternateText="尾页" CommandArgument="last" OnClick="PagerButtonClick" />
        第<asp:Label ID="LabCurrentPage" runat="server" Text="1"></asp:Label>页 / 共<asp:Label ID="LabPageSum" runat="server"></asp:Label>页
        每页<asp:TextBox ID="TxtPageSize" runat="server" Text="3" Width="30"></asp:TextBox>条
        转到<asp:TextBox ID="GoPage" runat="server" Width="30"></asp:TextBox>页
        <asp:ImageButton ID="ButtonGo" runat="server" AlternateText="GO" OnClick="ButtonGo_Click" />
    </form>
</body>
</html>
