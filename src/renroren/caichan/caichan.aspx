<%@ Page Language="C#" AutoEventWireup="true" Inherits="renroren.caichan.caichan" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>资产采存</title>
</head>
<body>
    <form id="form1" runat="server">
        资产分类：<asp:DropDownList ID="ddlzichanfenleiid" runat="server" AppendDataBoundItems="True" DataSourceID="SqlFenlei" DataTextField="ZichanfenleiName" DataValueField="Zichanfenleiid">
            <asp:ListItem Value="0">全部</asp:ListItem>
        </asp:DropDownList>
        资产名称：<asp:TextBox ID="txtzichan" runat="server"></asp:TextBox>
        经手人：<asp:DropDownList ID="ddljingshouren" runat="server" AppendDataBoundItems="True" DataSourceID="SqlRen" DataTextField="Name" DataValueField="ID">
            <asp:ListItem Value="0">全部</asp:ListItem>
        </asp:DropDownList>
        时间：<asp:TextBox ID="txtshijian1" runat="server"></asp:TextBox> 至 <asp:TextBox ID="txtshijian2" runat="server"></asp:TextBox>
        <asp:ImageButton ID="ImageButton2" runat="server" AlternateText="查询" OnClick="ImageButton2_Click" />
        <asp:SqlDataSource ID="SqlFenlei" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" SelectCommand="select Zichanfenleiid,ZichanfenleiName from zichanfenlei order by id"></asp:SqlDataSource>
        <asp:SqlDataSource ID="SqlRen" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" SelectCommand="select ID,Name from tblAdminUser order by ID"></asp:SqlDataSource>
        <asp:GridView ID="gdv" runat="server" AutoGenerateColumns="False">
            <Columns>
                <asp:BoundField DataField="id" HeaderText="编号" />
                <asp:BoundField DataField="zichanmingcheng" HeaderText="资产名称" />
                <asp:BoundField DataField="caichanshijian" HeaderText="采存时间" DataFormatString="{0:yyyy-MM-dd}" />
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate>
                        <asp:Label ID="labcaozuo" runat="server"></asp:Label>
                        <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="查看" OnClick="ImageButton1_Click" />
                        <asp:ImageButton ID="ImageButton3" runat="server" AlternateText="编辑" CommandArgument='<%# Eval("id") %>' OnClick="ImageButton3_Click" />
                        <asp:ImageButton ID="ImageButton4" runat="server" AlternateText="详情" CommandArgument='<%# Eval("id") %>' OnClick="ImageButton4_Click" />
                        <asp:ImageButton ID="ImageButton2" runat="server" AlternateText="删除" OnClick="ImageButton5_Click" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:ImageButton ID="BtnFirst" runat="server" AlternateText="首页" CommandArgument="First" OnClick="PagerButtonClick" />
        <asp:ImageButton ID="BtnPre" runat="server" AlternateText="上一页" CommandArgument="Pre" OnClick="PagerButtonClick" />
        <asp:ImageButton ID="BtnNext" runat="server" AlternateText="下一页" CommandArgument="Next" OnClick="PagerButtonClick" />
        <asp:ImageButton ID="BtnLast" runat="server" AlternateText="尾页" CommandArgument="Last" OnClick="PagerButtonClick" />
        第<asp:Label ID="LabCurrentPage" runat="server" Text="1"></asp:Label>页 / 共<asp:Label ID="LabPageSum" runat="server"></asp:Label>条
        每页<asp:TextBox ID="TxtPageSize" runat="server" Width="30" Text="10"></asp:TextBox>条
        转到<asp:TextBox ID="GoPage" runat="server" Width="30"></asp:TextBox>页
        <asp:ImageButton ID="ButtonGo" runat="server" AlternateText="GO" OnClick="ButtonGo_Click" />
    </form>
</body>
</html>
