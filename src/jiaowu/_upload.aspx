<%@ Page Language="C#" AutoEventWireup="true" Inherits="jiaowu._upload" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>文件上传</title>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <asp:FileUpload ID="FileUpload1" runat="server" />
        <asp:Button ID="upload" runat="server" Text="上传" OnClick="Button1_Click" />
        <asp:Label ID="Label1" runat="server"></asp:Label>
    </form>
</body>
</html>
