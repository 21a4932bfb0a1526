<%@ Page Language="C#" Inherits="priretra_product_goods_add08" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>商品参数</title>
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
<tr><td>属性1</td><td><%= shuxinstr1 %></td></tr>
<tr><td>属性2</td><td><%= shuxinstr2 %></td></tr>
<tr><td>属性3</td><td><%= shuxinstr3 %></td></tr>
<tr><td>属性4</td><td><%= shuxinstr4 %></td></tr>
<tr><td>属性5</td><td><%= shuxinstr5 %></td></tr>
<tr><td>属性6</td><td><%= shuxinstr6 %></td></tr>
<tr><td>属性7</td><td><%= shuxinstr7 %></td></tr>
<tr><td>数值参数1</td><td><input type="text" name="para_1" value="<%= params_1 %>" /></td></tr>
<tr><td>数值参数2</td><td><input type="text" name="para_2" value="<%= params_2 %>" /></td></tr>
<tr><td>数值参数3</td><td><input type="text" name="para_3" value="<%= params_3 %>" /></td></tr>
<tr><td>数值参数4</td><td><input type="text" name="para_4" value="<%= params_4 %>" /></td></tr>
<tr><td>数值参数5</td><td><input type="text" name="para_5" value="<%= params_5 %>" /></td></tr>
<tr><td>数值参数6</td><td><input type="text" name="para_6" value="<%= params_6 %>" /></td></tr>
<tr><td>数值参数7</td><td><input type="text" name="para_7" value="<%= params_7 %>" /></td></tr>
<tr><td>数值参数8</td><td><input type="text" name="para_8" value="<%= params_8 %>" /></td></tr>
<tr><td>数值参数9</td><td><input type="text" name="para_9" value="<%= params_9 %>" /></td></tr>
<tr><td>文字参数1</td><td><input type="text" name="para_01" value="<%= Server.HtmlEncode(params_01) %>" /></td></tr>
<tr><td>文字参数2</td><td><input type="text" name="para_02" value="<%= Server.HtmlEncode(params_02) %>" /></td></tr>
<tr><td>文字参数3</td><td><input type="text" name="para_03" value="<%= Server.HtmlEncode(params_03) %>" /></td></tr>
<tr><td>文字参数4</td><td><input type="text" name="para_04" value="<%= Server.HtmlEncode(params_04) %>" /></td></tr>
<tr><td>文字参数5</td><td><input type="text" name="para_05" value="<%= Server.HtmlEncode(params_05) %>" /></td></tr>
<tr><td>文字参数6</td><td><input type="text" name="para_06" value="<%= Server.HtmlEncode(params_06) %>" /></td></tr>
<tr><td>文字参数7</td><td><input type="text" name="para_07" value="<%= Server.HtmlEncode(params_07) %>" /></td></tr>
<tr><td>文字参数8</td><td><input type="text" name="para_08" value="<%= Server.HtmlEncode(params_08) %>" /></td></tr>
<tr><td>文字参数9</td><td><input type="text" name="para_09" value="<%= Server.HtmlEncode(params_09) %>" /></td></tr>
</table>
<p><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" ImageUrl="../images/save.gif" OnClick="ImageButton1_Click" /></p>
</form>
</body>
</html>
