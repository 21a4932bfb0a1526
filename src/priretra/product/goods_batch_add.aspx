<%@ Page Language="C#" Inherits="priretra_product_goods_batch_add" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>批量添加商品</title>
</head>
<body>
<form id="form1" runat="server">
<p><a href="../index.aspx">商品管理</a> | 批量添加商品</p>
</form>
</body>
</html>
