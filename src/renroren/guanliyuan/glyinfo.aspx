<%@ Page Language="C#" AutoEventWireup="true" Inherits="renroren.guanliyuan.glyinfo" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>管理员信息</title>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>用户名：</td><td><asp:TextBox ID="txtxm" runat="server"></asp:TextBox><asp:HiddenField ID="hidxm" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtxm" ErrorMessage="请输入用户名"></asp:RequiredFieldValidator></td></tr>
            <tr><td>姓名：</td><td><asp:TextBox ID="txtuserxm" runat="server"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtuserxm" ErrorMessage="请输入姓名"></asp:RequiredFieldValidator></td></tr>
            <tr><td>性别：</td><td><asp:RadioButtonList ID="rblxb" runat="server" RepeatDirection="Horizontal"><asp:ListItem Selected="True">男</asp:ListItem><asp:ListItem>女</asp:ListItem></asp:RadioButtonList></td></tr>
            <tr><td>密码：</td><td><asp:TextBox ID="txtpwd1" runat="server" TextMode="Password"></asp:TextBox></td></tr>
            <tr><td>确认密码：</td><td><asp:TextBox ID="txtpwd2" runat="server" TextMode="Password"></asp:TextBox>
                <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtpwd2" ControlToCompare="txtpwd1" ErrorMessage="两次密码不一致"></asp:CompareValidator></td></tr>
            <tr><td>身份证：</td><td><asp:TextBox ID="txtcard" runat="server"></asp:TextBox>
                <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtcard" ValidationExpression="\d{17}[\dXx]" ErrorMessage="身份证号格式不正确"></asp:RegularExpressionValidator></td></tr>
            <tr><td>入职时间：</td><td><asp:TextBox ID="txtshijian" runat="server"></asp:TextBox></td></tr>
            <tr><td>职务：</td><td><asp:DropDownList ID="ddlzhiwu" runat="server"></asp:DropDownList></td></tr>
            <tr><td>电话：</td><td><asp:TextBox ID="txttel" runat="server"></asp:TextBox></td></tr>
            <tr><td>邮箱：</td><td><asp:TextBox ID="txtemail" runat="server"></asp:TextBox></td></tr>
            <tr><td>微信：</td><td><asp:TextBox ID="txtweixin" runat="server"></asp:TextBox></td></tr>
            <tr><td>角色：</td><td><asp:DropDownList ID="ddljueseid" runat="server"></asp:DropDownList></td></tr>
            <tr><td>备注：</td><td><asp:TextBox ID="txtbeizhu" runat="server"></asp:TextBox></td></tr>
        </table>
        <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" />
        <asp:Label ID="labmsg" runat="server"></asp:Label>
    </form>
</body>
</html>
