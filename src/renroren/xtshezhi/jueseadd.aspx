<%@ Page Language="C#" AutoEventWireup="true" Inherits="renroren.xtshezhi.jueseadd" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>添加角色</title>
</head>
<body>
    <form id="form1" runat="server">
        <table runat="server">
            <tr><td>编号：</td><td><asp:TextBox ID="txtbianhao" runat="server"></asp:TextBox></td></tr>
            <tr><td>角色：</td><td><asp:TextBox ID="txtjuese" runat="server"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtjuese" ErrorMessage="请输入角色"></asp:RequiredFieldValidator></td></tr>
            <tr><td>权限：</td><td>
                <asp:RadioButtonList ID="rblqx" runat="server" AutoPostBack="True" RepeatDirection="Horizontal" OnSelectedIndexChanged="rblqx_SelectedIndexChanged">
                    <asp:ListItem Value="1" Selected="True">1</asp:ListItem>
                    <asp:ListItem Value="2">2</asp:ListItem>
                    <asp:ListItem Value="3">3</asp:ListItem>
                </asp:RadioButtonList></td></tr>
            <tr id="qx" runat="server" visible="false"><td>分配权限：</td><td>
                <asp:TreeView ID="TreeView1" runat="server" ShowCheckBoxes="All" Enabled="False">
                    <Nodes>
                        <asp:TreeNode Text="资产管理" Value="1"></asp:TreeNode>
                        <asp:TreeNode Text="系统设置" Value="2"></asp:TreeNode>
                    </Nodes>
                </asp:TreeView></td></tr>
            <tr><td>说明：</td><td><asp:TextBox ID="txtshuoming" runat="server"></asp:TextBox></td></tr>
        </table>
        <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" />
        <asp:Label ID="lblMsg" runat="server"></asp:Label>
    </form>
</body>
</html>
