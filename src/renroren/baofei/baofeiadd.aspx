<%@ Page Language="C#" AutoEventWireup="true" Inherits="renroren.baofei.baofeiadd" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>添加报废</title>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>编号：</td><td><asp:TextBox ID="txtbianhao" runat="server"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtbianhao" ErrorMessage="请输入编号"></asp:RequiredFieldValidator></td></tr>
            <tr><td>资产分类：</td><td><asp:DropDownList ID="ddlzichanfenleiid" runat="server"></asp:DropDownList></td></tr>
            <tr><td>报废原因：</td><td><asp:TextBox ID="txtyuanyin" runat="server"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtyuanyin" ErrorMessage="请输入报废原因"></asp:RequiredFieldValidator></td></tr>
            <tr><td>数量：</td><td><asp:TextBox ID="txtshuliang" runat="server"></asp:TextBox></td></tr>
            <tr><td>单位：</td><td><asp:DropDownList ID="ddldanwei" runat="server"></asp:DropDownList></td></tr>
            <tr><td>报废时间：</td><td><asp:TextBox ID="txtbaofeishijian" runat="server"></asp:TextBox></td></tr>
            <tr><td>经办人：</td><td><asp:DropDownList ID="ddljingbanren" runat="server"></asp:DropDownList></td></tr>
            <tr><td>审查人：</td><td><asp:DropDownList ID="ddlshencharen" runat="server"></asp:DropDownList></td></tr>
            <tr><td>负责人：</td><td><asp:DropDownList ID="ddlfuzerenid" runat="server"></asp:DropDownList></td></tr>
            <tr><td>附件：</td><td><asp:TextBox ID="txtfujian" runat="server"></asp:TextBox></td></tr>
            <tr><td>备注：</td><td><asp:TextBox ID="txtbeizhu" runat="server"></asp:TextBox></td></tr>
        </table>
        <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" />
        <asp:Label ID="labmsg" runat="server"></asp:Label>
    </form>
</body>
</html>
