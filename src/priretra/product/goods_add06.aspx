<%@ Page Language="C#" Inherits="priretra_product_goods_add06" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>商品配件</title>
<script type="text/javascript">
// 先保存商品基本信息（地址里有 pid）才能保存这一页
function clicka() {
    if (location.search.indexOf("pid=") < 0) { alert("请先添加商品基本信息!"); return false; }
    return true;
}
// 选中左边的配件时，把它的价格（strAreaData 里的 subcat[i] = [价格, 商品id]）填进价格框
function changearea1() {
    var id = document.getElementById("lbLeft").value;
    for (var i = 0; i < onecount; i++) {
        if (subcat[i][1] == id) { document.getElementById("price").value = subcat[i][0]; break; }
    }
}
</script>
</head>
<body>
<form id="form1" runat="server">
<%= strAreaData %>
<p><a href="../index.aspx">商品管理</a> | <a href="goods_add.aspx">添加商品</a></p>
<% if (Request.QueryString["pid"] != null) { string p = Server.UrlEncode(Request.QueryString["pid"]); %>
<p><a href="goods_add.aspx?pid=<%= p %>">基本信息</a> | <a href="goods_add02.aspx?pid=<%= p %>">详细描述</a> | <a href="goods_add03.aspx?pid=<%= p %>">其它信息</a> | <a href="goods_add08.aspx?pid=<%= p %>">商品参数</a> | <a href="goods_add04.aspx?pid=<%= p %>">商品相册</a> | <a href="goods_add05.aspx?pid=<%= p %>">关联商品</a> | <a href="goods_add06.aspx?pid=<%= p %>">配件</a> | <a href="goods_add07.aspx?pid=<%= p %>">关联文章</a></p>
<% } %>
<table border="1" cellpadding="3" cellspacing="0">
<tr><td colspan="3">类别 <asp:DropDownList ID="typeid" runat="server"><asp:ListItem Value="0">请选择类别</asp:ListItem></asp:DropDownList> 名称或编号 <input type="text" id="keyname" runat="server" /> <asp:ImageButton ID="ImageButton2" runat="server" AlternateText="搜索" ImageUrl="../images/search.gif" OnClick="ImageButton2_Click" /></td></tr>
<tr><td>搜索到的配件</td><td></td><td>已添加的配件</td></tr>
<tr><td><asp:ListBox ID="lbLeft" runat="server" Rows="15" Width="250px"></asp:ListBox></td>
<td>价格 <input type="text" id="price" runat="server" value="0" size="8" /><br />
<asp:Button ID="btnToRight" runat="server" Text="添加 &gt;" OnClick="btnToRight_Click" /><br />
<asp:Button ID="btnToLeft" runat="server" Text="&lt; 移除" OnClick="btnToLeft_Click" /><br />
<asp:Button ID="btnToAllLeft" runat="server" Text="&lt;&lt; 全部移除" OnClick="btnToAllLeft_Click" /></td>
<td><asp:ListBox ID="lbRight" runat="server" Rows="15" Width="250px"></asp:ListBox></td></tr>
</table>
<p><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" ImageUrl="../images/save.gif" OnClick="ImageButton1_Click" /></p>
</form>
</body>
</html>
