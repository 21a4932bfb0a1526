<%@ Page Language="C#" Inherits="priretra_goods_add" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>添加商品</title>
<script type="text/javascript" src="../js/admin.js"></script>
<script type="text/javascript">
// 商品名称必填
function CheckFrm() {
    if (document.getElementById("proname").value == "") { alert("请输入商品名称!"); return false; }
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
<table border="1" cellpadding="3" cellspacing="0">
<tr id="cn" runat="server"><td>商品名称</td><td><input type="text" id="proname" runat="server" /></td></tr>
<tr><td>商品编号</td><td><input type="text" id="procode" runat="server" /> 不填则自动生成</td></tr>
<tr id="typecn" runat="server"><td>商品类别</td><td><asp:DropDownList ID="typeid" runat="server"><asp:ListItem Value="0">请选择</asp:ListItem></asp:DropDownList></td></tr>
<tr><td>品牌</td><td><asp:DropDownList ID="propinpai" runat="server"><asp:ListItem Value="0">请选择</asp:ListItem></asp:DropDownList></td></tr>
<tr><td>进货价</td><td><input type="text" id="proprice5" runat="server" value="0" /></td></tr>
<tr><td>本店价</td><td><input type="text" id="proprice1" runat="server" value="0" /></td></tr>
<tr><td>市场价</td><td><input type="text" id="proprice3" runat="server" value="0" /></td></tr>
<tr><td>会员价</td><td><asp:DataList ID="DataList1" runat="server" RepeatLayout="Flow">
<ItemTemplate><%# Eval("rank") %>：<input type="text" name="proprice2_<%# Eval("rankid") %>" value="<%# Eval("price") %>" /> </ItemTemplate>
</asp:DataList> 填 -1 则按本店价乘会员折扣计算</td></tr>
<tr><td>赠送积分</td><td><input type="text" id="proscore1" runat="server" value="0" /></td></tr>
<tr><td>积分购买</td><td><input type="text" id="proscore2" runat="server" value="0" /></td></tr>
<tr><td>促销</td><td><asp:CheckBox ID="iscuxao" runat="server" Text="促销" /> 促销价 <asp:TextBox ID="proprice4" runat="server" Text="0" Enabled="false"></asp:TextBox>
 从 <asp:TextBox ID="prodate1" runat="server"></asp:TextBox> 到 <asp:TextBox ID="prodate2" runat="server"></asp:TextBox></td></tr>
<tr><td>商品规格</td><td><%= spestr %>
颜色版本值：<input type="text" name="text" style="width: 50px" />价格：<input type="text" name="textprice" style="width: 50px" /><br />
颜色版本值：<input type="text" name="text" style="width: 50px" />价格：<input type="text" name="textprice" style="width: 50px" /><br />
颜色版本值：<input type="text" name="text" style="width: 50px" />价格：<input type="text" name="textprice" style="width: 50px" /></td></tr>
<tr><td>简单描述</td><td><asp:TextBox ID="promsg" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
<tr><td>商品大图</td><td><asp:TextBox ID="bigpic" runat="server"></asp:TextBox> <input type="file" id="file1" runat="server" /> <asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" />
 <asp:CheckBox ID="CheckBox1" runat="server" Text="自动生成缩略图" /></td></tr>
<tr><td>商品小图</td><td><asp:TextBox ID="smallpic" runat="server"></asp:TextBox> <input type="file" id="file2" runat="server" /> <asp:Button ID="Button2" runat="server" Text="上传" OnClick="Button2_Click" /></td></tr>
</table>
<p><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" ImageUrl="../images/save.gif" OnClick="ImageButton1_Click" /></p>
</form>
</body>
</html>
