<%@ Page Language="C#" AutoEventWireup="true" Inherits="renroren.Login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>用户登录</title>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>用户名：</td><td><asp:TextBox ID="txtname" runat="server"></asp:TextBox></td></tr>
            <tr><td>密　码：</td><td><asp:TextBox ID="txtpwd" runat="server" TextMode="Password"></asp:TextBox></td></tr>
            <tr><td></td><td><asp:Button ID="btnlogin" runat="server" Text="登录" OnClick="btnlogin_Click" /></td></tr>
        </table>
        <asp:Label ID="labmsg" runat="server" ForeColor="Red"></asp:Label>
    </form>
</body>
</html>
