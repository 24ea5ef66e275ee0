<%@ Page Language="C#" AutoEventWireup="true" Inherits="renroren.xtshezhi.zhiwuadd" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>添加职务</title>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>编号：</td><td><asp:TextBox ID="txtbianhao" runat="server"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtbianhao" ErrorMessage="请输入编号"></asp:RequiredFieldValidator></td></tr>
            <tr><td>职务名称：</td><td><asp:TextBox ID="txtzhiwu" runat="server"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtzhiwu" ErrorMessage="请输入职务名称"></asp:RequiredFieldValidator></td></tr>
        </table>
        <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" />
        <asp:Label ID="labmsg" runat="server"></asp:Label>
    </form>
</body>
</html>
