<%@ Page Language="C#" AutoEventWireup="true" Inherits="webmuban.main" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>资产管理</title>
</head>
<body>
    <asp:Label ID="lblhy" runat="server"></asp:Label>
    <ul id="menu" runat="server">
        <li><a href="../renroren/caichan/caichan.aspx">资产管理</a></li>
        <li><a href="../renroren/caichan/caichanzong.aspx">我的资产</a></li>
        <li><a href="../renroren/weixiu/weixiu.aspx">资产维修</a></li>
        <li><a href="../renroren/baofei/baofei.aspx">资产报废</a></li>
        <li><a href="../renroren/baofei/baofeiadd.aspx">添加报废</a></li>
        <li><a href="../renroren/xtshezhi/danwei.aspx">单位设置</a></li>
        <li><a href="../renroren/xtshezhi/danweiadd.aspx">添加单位</a></li>
        <li><a href="../renroren/xtshezhi/bumenadd.aspx">添加部门</a></li>
        <li><a href="../renroren/xtshezhi/zhiwu.aspx">职务设置</a></li>
        <li><a href="../renroren/xtshezhi/zhiwuadd.aspx">添加职务</a></li>
        <li><a href="../renroren/xtshezhi/juese.aspx">角色管理</a></li>
        <li><a href="../renroren/xtshezhi/jueseadd.aspx?flag=add">添加角色</a></li>
        <li><a href="../renroren/xtshezhi/zichanfenlei.aspx">资产分类</a></li>
        <li><a href="../renroren/guanliyuan/guanliyuan.aspx">管理员</a></li>
        <li><a href="../renroren/guanliyuan/glyinfo.aspx">添加管理员</a></li>
        <li><a href="../valtetix/database/admin_database.aspx">数据库管理</a></li>
        <li><a href="../jiaowu/_upload.aspx">文件上传</a></li>
        <li><a href="../xuexiaokaohe/tab.aspx">分类分页</a></li>
    </ul>
</body>
</html>
