<%@ Page Language="C#" AutoEventWireup="true" Inherits="renroren.weixiu.weixiuedit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>编辑维修</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hidbianhao" runat="server" />
        <table>
            <tr><td>资产分类：</td><td><asp:DropDownList ID="ddlzichanfenleiid" runat="server"></asp:DropDownList></td></tr>
            <tr><td>报修原因：</td><td><asp:TextBox ID="txtbaoxiuyuanyin" runat="server"></asp:TextBox></td></tr>
            <tr><td>数量：</td><td><asp:TextBox ID="txtshuliang" runat="server"></asp:TextBox></td></tr>
            <tr><td>单位：</td><td><asp:DropDownList ID="ddldanwei" runat="server"></asp:DropDownList></td></tr>
            <tr><td>报修商：</td><td><asp:TextBox ID="txtbaoxiushang" runat="server"></asp:TextBox></td></tr>
            <tr><td>费用：</td><td><asp:TextBox ID="txtfeiyong" runat="server"></asp:TextBox></td></tr>
            <tr><td>维修时间：</td><td><asp:TextBox ID="txtweixiushijian" runat="server"></asp:TextBox></td></tr>
            <tr><td>经办人：</td><td><asp:DropDownList ID="ddljingbanren" runat="server"></asp:DropDownList></td></tr>
            <tr><td>负责人：</td><td><asp:DropDownList ID="ddlfuzerenid" runat="server"></asp:DropDownList></td></tr>
            <tr><td>附件：</td><td><asp:TextBox ID="txtfujian" runat="server"></asp:TextBox></td></tr>
            <tr><td>备注：</td><td><asp:TextBox ID="txtbeizhu" runat="server"></asp:TextBox></td></tr>
        </table>
        <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" />
        <asp:Label ID="labmsg" runat="server"></asp:Label>
    </form>
</body>
</html>
