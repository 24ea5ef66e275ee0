<%@ Page Language="C#" AutoEventWireup="true" Inherits="renroren.xtshezhi.zichanfenleiedit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>编辑资产分类</title>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>编号：</td><td><asp:TextBox ID="txtbianhao" runat="server"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtbianhao" ErrorMessage="请输入编号"></asp:RequiredFieldValidator></td></tr>
            <tr><td>资产分类：</td><td><asp:TextBox ID="txtzichanfenlei" runat="server"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtzichanfenlei" ErrorMessage="请输入资产分类"></asp:RequiredFieldValidator></td></tr>
        </table>
        <asp:HiddenField ID="hidzichanfenlei" runat="server" />
        <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" />
        <asp:Label ID="labmsg" runat="server"></asp:Label>
    </form>
</body>
</html>
