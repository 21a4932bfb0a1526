<%@ Page Language="C#" Inherits="priretra_product_goods_add04" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>商品相册</title>
<script type="text/javascript">
// 先保存商品基本信息（地址里有 pid）才能修改这一页
function clicka() {
    if (location.search.indexOf("pid=") < 0) { alert("请先添加商品基本信息!"); return false; }
    return true;
}
</script>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<p><a href="../index.aspx">商品管理</a> | <a href="goods_add.aspx">添加商品</a></p>
<% if (Request.QueryString["pid"] != null) { string p = Server.UrlEncode(Request.QueryString["pid"]); %>
<p><a href="goods_add.aspx?pid=<%= p %>">基本信息</a> | <a href="goods_add02.aspx?pid=<%= p %>">详细描述</a> | <a href="goods_add03.aspx?pid=<%= p %>">其它信息</a> | <a href="goods_add08.aspx?pid=<%= p %>">商品参数</a> | <a href="goods_add04.aspx?pid=<%= p %>">商品相册</a> | <a href="goods_add05.aspx?pid=<%= p %>">关联商品</a> | <a href="goods_add06.aspx?pid=<%= p %>">配件</a> | <a href="goods_add07.aspx?pid=<%= p %>">关联文章</a></p>
<% } %>
<asp:DataList ID="DataList1" runat="server" RepeatColumns="4">
<ItemTemplate><img src="../../uploadfile/<%# Eval("picurl") %>" width="100" alt="" /><br />
<input type="text" name="content_<%# Eval("picid") %>" value="<%# Server.HtmlEncode(Eval("content").ToString()) %>" />
<a href="goods_add04.aspx?pid=<%# Eval("proid") %>&picid=<%# Eval("picid") %>&action=del">删除</a></ItemTemplate>
</asp:DataList>
<table border="1" cellpadding="3" cellspacing="0">
<tr><td>图片 (jpg/gif，不超过1M)</td><td>说明</td></tr>
<tr><td><input type="file" name="pic1" /></td><td><input type="text" name="text" /></td></tr>
<tr><td><input type="file" name="pic2" /></td><td><input type="text" name="text" /></td></tr>
<tr><td><input type="file" name="pic3" /></td><td><input type="text" name="text" /></td></tr>
<tr><td><input type="file" name="pic4" /></td><td><input type="text" name="text" /></td></tr>
</table>
<p><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" ImageUrl="../images/save.gif" OnClick="ImageButton1_Click" /></p>
</form>
</body>
</html>
