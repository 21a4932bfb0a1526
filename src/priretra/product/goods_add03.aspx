<%@ Page Language="C#" Inherits="priretra_product_goods_add03" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>商品其它信息</title>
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
<tr><td>重量</td><td><input type="text" id="proweight1" runat="server" value="0" /> <select id="proweight2" runat="server"><option value="克">克</option><option value="千克">千克</option></select></td></tr>
<tr><td>库存</td><td><input type="text" id="proku1" runat="server" value="0" /></td></tr>
<tr><td>库存报警</td><td><input type="text" id="proku2" runat="server" value="0" /></td></tr>
<tr><td>推荐</td><td><asp:CheckBox ID="proisnew1" runat="server" Text="新品" /> <asp:CheckBox ID="proisnew2" runat="server" Text="精品" /> <asp:CheckBox ID="proisnew3" runat="server" Text="热销" /> <asp:CheckBox ID="proisnew4" runat="server" Text="特价" /></td></tr>
<tr><td>其它推荐</td><td><asp:CheckBox ID="CheckBox1" runat="server" Text="推荐1" /> <asp:CheckBox ID="CheckBox2" runat="server" Text="推荐2" /> <asp:CheckBox ID="CheckBox3" runat="server" Text="推荐3" /> <asp:CheckBox ID="CheckBox4" runat="server" Text="推荐4" /> <asp:CheckBox ID="CheckBox5" runat="server" Text="推荐5" /></td></tr>
<tr><td>显示</td><td><asp:CheckBox ID="proisshow" runat="server" Text="上架" Checked="true" /> <asp:CheckBox ID="proisp" runat="server" Text="允许评论" Checked="true" /></td></tr>
<tr><td>关键字</td><td><input type="text" id="prokey" runat="server" /></td></tr>
<tr><td>备注</td><td><asp:TextBox ID="promark" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
<tr><td>排序</td><td><input type="text" id="proorder" runat="server" value="0" /></td></tr>
</table>
<p><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" ImageUrl="../images/save.gif" OnClick="ImageButton1_Click" /></p>
</form>
</body>
</html>
