<%@ Page Language="C#" AutoEventWireup="true" Inherits="renroren.xtshezhi.juese" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>角色管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ImageButton ID="ImageButton3" runat="server" AlternateText="添加" OnClick="ImageButton3_Click" />
        <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="编辑" OnClick="ImageButton1_Click" />
        <asp:ImageButton ID="ImageButton5" runat="server" AlternateText="删除" OnClick="ImageButton5_Click" />
        <asp:GridView ID="gdv" runat="server" DataSourceID="SqlDataSource1" DataKeyNames="id" AllowPaging="True" PageSize="3" AutoGenerateColumns="False">
            <PagerSettings Visible="False" />
            <Columns>
                <asp:TemplateField><ItemTemplate><asp:CheckBox ID="cbSelect" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="bianhao" HeaderText="编号" />
                <asp:BoundField DataField="juese" HeaderText="角色" />
                <asp:BoundField DataField="shuoming" HeaderText="说明" />
            </Columns>
        </asp:GridView>
        <asp:SqlDataSource ID="SqlDataSource1" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:ConnectionString %>"
            SelectCommand="select * from juese order by id" DeleteCommand="delete from juese where id=@id">
            <DeleteParameters><asp:Parameter Name="id" Type="Int32" /></DeleteParameters>
        </asp:SqlDataSource>
        <asp:ImageButton ID="BtnFirst" runat="server" AlternateText="首页" CommandArgument="First" OnClick="PagerButtonClick" />
        <asp:ImageButton ID="BtnPre" runat="server" AlternateText="上一页" CommandArgument="Prev" OnClick="PagerButtonClick" />
        <asp:ImageButton ID="BtnNext" runat="server" AlternateText="下一页" CommandArgument="Next" OnClick="PagerButtonClick" />
        <asp:ImageButton ID="BtnLast" runat="server" AlternateText="尾页" CommandArgument="Last" OnClick="PagerButtonClick" />
        第<asp:Label ID="LabCurrentPage" runat="server" Text="1"></asp:Label>页 / 共<asp:Label ID="LabPageSum" runat="server"></asp:Label>页
        每页<asp:TextBox ID="TxtPageSize" runat="server" Text="3" Width="30"></asp:TextBox>条
        转到<asp:TextBox ID="GoPage" runat="server" Width="30"></asp:TextBox>页
        <asp:ImageButton ID="ButtonGo" runat="server" AlternateText="GO" OnClick="ButtonGo_Click" />
    </form>
</body>
</html>
