<%@ Page Language="C#" Inherits="priretra_product_goodsprice" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>商品价格百分比设置</title>
<script type="text/javascript">
// 按进货价和百分比算出价格，显示在 show 里
function pricenum(base, box, show) {
    var p = parseFloat(base.value), n = parseFloat(box.value);
    if (!isNaN(p) && !isNaN(n)) show.innerHTML = Math.round(p + p * n / 100);
}
</script>
</head>
<body>
<form id="form1" runat="server">
<p><a href="../index.aspx">商品管理</a> | <a href="goodsprice.aspx">价格百分比设置</a> | <a href="goodsprice1.aspx">价格调整</a></p>
<table>
<tr><td>商品类别：<asp:DropDownList ID="typeid" runat="server"><asp:ListItem Value="0">所有类别</asp:ListItem></asp:DropDownList>
<asp:ImageButton ID="ImageButton2" runat="server" AlternateText="列出商品" ImageUrl="../images/search.gif" OnClick="ImageButton2_Click" /></td></tr>
</table>
<table id="tables" runat="server" visible="false" width="100%">
<tr><td><%= pronames %></td></tr>
<tr><td><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" ImageUrl="../images/save.gif" OnClick="ImageButton1_Click1" /></td></tr>
</table>
</form>
</body>
</html>
