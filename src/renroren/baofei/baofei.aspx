<%@ Page Language="C#" AutoEventWireup="true" Inherits="renroren.baofei.baofei" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>资产报废</title>
</head>
<body>
    <form id="form1" runat="server">
        资产分类：<asp:DropDownList ID="ddlzichanfenleiid" runat="server"></asp:DropDownList>
        资产：<asp:TextBox ID="txtzichan" runat="server"></asp:TextBox>
        经手人：<asp:DropDownList ID="ddljingshouren" runat="server"></asp:DropDownList>
        时间：<asp:TextBox ID="txtshijian1" runat="server"></asp:TextBox> 至 <asp:TextBox ID="txtshijian2" runat="server"></asp:TextBox>
        <asp:ImageButton ID="ImageButton4" runat="server" AlternateText="查询" OnClick="ImageButton4_Click" />
        <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="添加" OnClick="ImageButton1_Click" />
        <asp:ImageButton ID="ImageButton3" runat="server" AlternateText="编辑" OnClick="ImageButton3_Click" />
        <asp:ImageButton ID="ImageButton5" runat="server" AlternateText="删除" OnClick="ImageButton5_Click" />
        <asp:ImageButton ID="ImageButton2" runat="server" AlternateText="导出" OnClick="ImageButton2_Click" />
        <asp:GridView ID="gdv" runat="server"></asp:GridView>
        <asp:ImageButton ID="BtnFirst" runat="server" AlternateText="首页" CommandName="First" OnClick="PagerButtonClick" />
        <asp:ImageButton ID="BtnPre" runat="server" AlternateText="上一页" CommandName="Prev" OnClick="PagerButtonClick" />
        <asp:ImageButton ID="BtnNext" runat="server" AlternateText="下一页" CommandName="Next" OnClick="PagerButtonClick" />
        <asp:ImageButton ID="BtnLast" runat="server" AlternateText="尾页" CommandName="Last" OnClick="PagerButtonClick" />
        第<asp:Label ID="LabCurrentPage" runat="server" Text="1"></asp:Label>页 / 共<asp:Label ID="LabPageSum" runat="server"></asp:Label>页
        每页<asp:TextBox ID="TxtPageSize" runat="server" Width="30"></asp:TextBox>条
        转到<asp:TextBox ID="GoPage" runat="server" Width="30"></asp:TextBox>页
        <asp:ImageButton ID="ButtonGo" runat="server" AlternateText="GO" OnClick="ButtonGo_Click" />
    </form>
</body>
</html>
