<%@ Page Language="C#" Inherits="priretra_product_goods_add02" %>
<%@ Register Assembly="FredCK.FCKeditorV2" Namespace="FredCK.FCKeditorV2" TagPrefix="FCKeditorV2" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>商品详细描述</title>
<script type="text/javascript">
// 先保存商品基本信息（地址里有 pid）才能修改这一页
function clicka() {
    if (location.search.indexOf("pid=") < 0) { alert("请先添加商品基本信息!"); return false; }
    return true;
}
</script>
</head>
<body>
<form id="form1" runat="server">
<p><a href="../index.aspx">商品管理</a> | <a href="goods_add.aspx">添加商品</a></p>
<% if (Request.QueryString["pid"] != null) { string p = Server.UrlEncode(Request.QueryString["pid"]); %>
<p><a href="goods_add.aspx?pid=<%= p %>">基本信息</a> | <a href="goods_add02.aspx?pid=<%= p %>">详细描述</a> | <a href="goods_add03.aspx?pid=<%= p %>">其它信息</a> | <a href="goods_add08.aspx?pid=<%= p %>">商品参数</a> | <a href="goods_add04.aspx?pid=<%= p %>">商品相册</a> | <a href="goods_add05.aspx?pid=<%= p %>">关联商品</a> | <a href="goods_add06.aspx?pid=<%= p %>">配件</a> | <a href="goods_add07.aspx?pid=<%= p %>">关联文章</a></p>
<% } %>
<table border="1" cellpadding="3" cellspacing="0">
<tr><td>中文描述</td><td><FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" /></td></tr>
<tr><td>英文描述</td><td><FCKeditorV2:FCKeditor ID="FCKeditor2" runat="server" /></td></tr>
</table>
<p><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" ImageUrl="../images/save.gif" OnClick="ImageButton1_Click" /></p>
</form>
</body>
</html>
