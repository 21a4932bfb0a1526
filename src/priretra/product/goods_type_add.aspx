<%@ Page Language="C#" Inherits="priretra_product_goods_type_add" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>属性值</title>
</head>
<body>
<form id="form1" runat="server">
<p><a href="../index.aspx">商品管理</a> | <a href="goods_type.aspx">商品属性</a></p>
<asp:DataList ID="DataList1" runat="server">
<ItemTemplate>
<input type="text" name="content_<%# Eval("shuxinvalueid") %>" value="<%# Server.HtmlEncode(Eval("shuxinname").ToString()) %>" />
<a href="goods_type_add.aspx?sid=<%# Eval("shuxinid") %>&amp;shuxinvalueid=<%# Eval("shuxinvalueid") %>&amp;action=del" onclick="return confirm('确定要删除吗?');">删除</a>
</ItemTemplate>
</asp:DataList>
<p>新属性值：<input type="text" name="text" /> <input type="text" name="text" /> <input type="text" name="text" /></p>
<p><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" ImageUrl="../images/save.gif" OnClick="ImageButton1_Click" /></p>
</form>
</body>
</html>
