<%@ Page Language="C#" AutoEventWireup="true" Inherits="valtetix.database.admin_database" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>数据库管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <table id="backup" runat="server">
            <tr><td colspan="2">备份数据库</td></tr>
            <tr><td>数据库名：</td><td><asp:TextBox ID="txtdataname" runat="server"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtdataname" ErrorMessage="请输入数据库名" ValidationGroup="backup"></asp:RequiredFieldValidator></td></tr>
            <tr><td>备份路径：</td><td><asp:TextBox ID="txtbackPath" runat="server"></asp:TextBox></td></tr>
            <tr><td>备份名称：</td><td><asp:TextBox ID="txtbackname" runat="server"></asp:TextBox></td></tr>
            <tr><td><asp:Button ID="Button1" runat="server" Text="备份" OnClick="Button1_Click" ValidationGroup="backup" /></td><td><asp:Label ID="lblmsg" runat="server"></asp:Label></td></tr>
        </table>
        <table id="compact" runat="server">
            <tr><td colspan="2">压缩数据库</td></tr>
            <tr><td>数据库名：</td><td><asp:TextBox ID="txtdataname1" runat="server"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtdataname1" ErrorMessage="请输入数据库名" ValidationGroup="compact"></asp:RequiredFieldValidator></td></tr>
            <tr><td><asp:Button ID="Button2" runat="server" Text="压缩" OnClick="Button2_Click" ValidationGroup="compact" /></td><td><asp:Label ID="lblmsg2" runat="server"></asp:Label></td></tr>
        </table>
        <table id="restore" runat="server">
            <tr><td colspan="2">还原数据库</td></tr>
            <tr><td>数据库名：</td><td><asp:TextBox ID="txtdataname2" runat="server"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtdataname2" ErrorMessage="请输入数据库名" ValidationGroup="restore"></asp:RequiredFieldValidator></td></tr>
            <tr><td>备份路径：</td><td><asp:TextBox ID="txtbackPath2" runat="server"></asp:TextBox></td></tr>
            <tr><td>备份文件：</td><td><asp:TextBox ID="txtbackname2" runat="server"></asp:TextBox></td></tr>
            <tr><td><asp:Button ID="Button3" runat="server" Text="还原" OnClick="Button3_Click" ValidationGroup="restore" /></td><td><asp:Label ID="lblmsg3" runat="server"></asp:Label></td></tr>
        </table>
        <table id="dbdo" runat="server">
            <tr><td colspan="2">执行SQL</td></tr>
            <tr><td>SQL语句：</td><td><asp:TextBox ID="txtsql" runat="server" TextMode="MultiLine" Rows="4" Columns="60"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtsql" ErrorMessage="请输入SQL语句" ValidationGroup="dbdo"></asp:RequiredFieldValidator></td></tr>
            <tr><td><asp:Button ID="Button4" runat="server" Text="执行" OnClick="Button4_Click" ValidationGroup="dbdo" /></td><td><asp:Label ID="lblmsg4" runat="server"></asp:Label></td></tr>
        </table>
    </form>
</body>
</html>
