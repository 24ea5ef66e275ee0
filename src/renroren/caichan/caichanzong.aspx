<%@ Page Language="C#" AutoEventWireup="true" Inherits="renroren.caichan.caichanzong" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>我的资产</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:DropDownList ID="ddlzichanfenleiid" runat="server"></asp:DropDownList>
        <asp:ImageButton ID="ImageButton5" runat="server" AlternateText="刷新" OnClick="ImageButton5_Click" />
        <asp:ImageButton ID="ImageButton2" runat="server" AlternateText="导出" OnClick="ImageButton2_Click" />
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
