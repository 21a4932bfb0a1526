<%@ Page Language="C#" Inherits="priretra_product_comment_manage_add1" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>评论详情</title>
</head>
<body>
<form id="form1" runat="server">
<p><a href="../index.aspx">商品管理</a> | <a href="comment_manage1.aspx">评论管理</a></p>
<table>
<tr><td>会员</td><td><asp:Label ID="member" runat="server"></asp:Label></td></tr>
<tr><td>商品</td><td><asp:Label ID="pro" runat="server"></asp:Label></td></tr>
<tr><td>时间</td><td><asp:Label ID="updatetime" runat="server"></asp:Label></td></tr>

<tr><td>内容</td><td><asp:Label ID="content" runat="server"></asp:Label></td></tr>

<tr><td>IP</td><td><asp:Label ID="ipadd" runat="server"></asp:Label></td></tr>
<tr><td>回复</td><td><asp:TextBox ID="replays" runat="server" TextMode="MultiLine" Rows="6" Columns="50"></asp:TextBox></td></tr>
</table>
<p><asp:Button ID="Button2" runat="server" Text="回复" OnClick="Button2_Click" /></p>
</form>
</body>
</html>
