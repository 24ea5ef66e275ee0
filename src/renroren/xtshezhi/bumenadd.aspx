<%@ Page Language="C#" AutoEventWireup="true" Inherits="renroren.xtshezhi.bumenadd" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>添加部门</title>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>编号：</td><td><asp:TextBox ID="txtbianhao" runat="server"></asp:TextBox></td></tr>
            <tr><td>部门名称：</td><td><asp:TextBox ID="txtbumen" runat="server"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtbumen" ErrorMessage="请输入部门名称"></asp:RequiredFieldValidator></td></tr>
        </table>
        <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" />
        <asp:Label ID="labmsg" runat="server"></asp:Label>
    </form>
</body>
</html>
