<%@ Page Language="C#" Inherits="priretra_login" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>管理员登录</title></head>
<body>
<form id="form1" runat="server">
<h3>商城后台管理登录</h3>
<p>用户名：<input type="text" id="adminname" runat="server" /></p>
<p>密　码：<input type="password" id="adminpass" runat="server" /></p>
<p><asp:Button ID="Button1" runat="server" Text="登录" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
