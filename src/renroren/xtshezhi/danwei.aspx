<%@ Page Language="C#" AutoEventWireup="true" Inherits="renroren.xtshezhi.danwei" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>单位设置</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="添加" OnClick="ImageButton1_Click" />
        <asp:ImageButton ID="ImageButton3" runat="server" AlternateText="编辑" OnClick="ImageButton3_Click" />
        <asp:ImageButton ID="ImageButton5" runat="server" AlternateText="删除" OnClick="ImageButton5_Click" />
        <asp:GridView ID="gdv" runat="server" DataKeyNames="danweiid">
            <Columns><asp:CommandField ShowSelectButton="True" SelectText="选择" /></Columns>
        </asp:GridView>
        <asp:ImageButton ID="BtnFirst" runat="server" Enabled="false" AlternateText="首页" CommandName="First" OnClick="PagerButtonClick" />
        <asp:ImageButton ID="BtnPre" runat="server" Enabled="false" AlternateText="上一页" CommandName="Prev" OnClick="PagerButtonClick" />
        <asp:ImageButton ID="BtnNext" runat="server" Enabled="false" AlternateText="下一页" CommandName="Next" OnClick="PagerButtonClick" />
        <asp:ImageButton ID="BtnLast" runat="server" Enabled="false" AlternateText="尾页" CommandName="Last" OnClick="PagerButtonClick" />
        第<asp:Label ID="LabCurrentPage" runat="server" Text="1"></asp:Label>页 / 共<asp:Label ID="LabPageSum" runat="server"></asp:Label>页
        转到<asp:TextBox ID="GoPage" runat="server" Width="30"></asp:TextBox>页
        <asp:ImageButton ID="ButtonGo" runat="server" AlternateText="GO" OnClick="ButtonGo_Click" />
    </form>
</body>
</html>
