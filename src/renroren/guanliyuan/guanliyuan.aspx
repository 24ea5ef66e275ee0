<%@ Page Language="C#" AutoEventWireup="true" Inherits="renroren.guanliyuan.guanliyuan" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>管理员</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="添加" OnClick="ImageButton1_Click" />
        <asp:ImageButton ID="ImageButton2" runat="server" AlternateText="前台" OnClick="ImageButton2_Click" />
        <asp:ImageButton ID="ImageButton4" runat="server" AlternateText="备份" OnClick="ImageButton4_Click" />
        职务：<asp:DropDownList ID="ddlzhiwu" runat="server" AppendDataBoundItems="True" DataSourceID="SqlZhiwu" DataTextField="zhiwu" DataValueField="zhiwu">
            <asp:ListItem>全部</asp:ListItem>
        </asp:DropDownList>
        <asp:SqlDataSource ID="SqlZhiwu" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" SelectCommand="select zhiwu from zhiwu order by id"></asp:SqlDataSource>
        姓名：<asp:TextBox ID="txtxm" runat="server"></asp:TextBox>
        性别：<asp:DropDownList ID="ddlxb" runat="server">
            <asp:ListItem>全部</asp:ListItem>
            <asp:ListItem>男</asp:ListItem>
            <asp:ListItem>女</asp:ListItem>
        </asp:DropDownList>
        <asp:ImageButton ID="ImageButton3" runat="server" AlternateText="查询" OnClick="ImageButton3_Click" />
        <asp:ImageButton ID="ImageButton5" runat="server" AlternateText="刷新" OnClick="ImageButton5_Click" />
        <asp:GridView ID="gdv" runat="server"></asp:GridView>
        <asp:ImageButton ID="BtnFirst" runat="server" AlternateText="首页" CommandArgument="First" OnClick="PagerButtonClick" />
        <asp:ImageButton ID="BtnPre" runat="server" AlternateText="上一页" CommandArgument="Pre" OnClick="PagerButtonClick" />
        <asp:ImageButton ID="BtnNext" runat="server" AlternateText="下一页" CommandArgument="Next" OnClick="PagerButtonClick" />
        <asp:ImageButton ID="BtnLast" runat="server" AlternateText="尾页" CommandArgument="Last" OnClick="PagerButtonClick" />
        第<asp:Label ID="LabCurrentPage" runat="server" Text="1"></asp:Label>页 / 共<asp:Label ID="LabPageSum" runat="server"></asp:Label>页
        每页<asp:TextBox ID="TxtPageSize" runat="server" Width="30"></asp:TextBox>条
        转到<asp:TextBox ID="GoPage" runat="server" Width="30"></asp:TextBox>页
        <asp:ImageButton ID="ButtonGo" runat="server" AlternateText="GO" OnClick="ButtonGo_Click" />
    </form>
</body>
</html>
