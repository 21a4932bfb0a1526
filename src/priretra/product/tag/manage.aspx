<%@ Page Language="C#" Inherits="priretra_product_tag_manage" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>标签管理</title>
</head>
<body>
<form id="form1" runat="server">
<p><a href="../../index.aspx">商品管理</a> | 标签管理</p>
</form>
</body>
</html>
