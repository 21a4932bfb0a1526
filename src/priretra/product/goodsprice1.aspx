<%@ Page Language="C#" Inherits="priretra_product_goodsprice1" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>商品价格调整</title>
<script type="text/javascript">
// 百分比必须填写且是数字
function CheckFrm() {
    var v = document.getElementById("price").value;
    if (v == "" || isNaN(v)) { alert("请填写数字百分比!"); return false; }
    return true;
}
</script>
</head>
<body>
<form id="form1" runat="server">
<p><a href="../index.aspx">商品管理</a> | <a href="goodsprice.aspx">价格百分比设置</a> | <a href="goodsprice1.aspx">价格调整</a></p>
<table>
<tr><td>商品类别：</td><td><asp:DropDownList ID="typeid" runat="server"><asp:ListItem Value="0">所有类别</asp:ListItem></asp:DropDownList></td></tr>
<tr><td>调整价格：</td><td><asp:DropDownList ID="selectList1" runat="server"><asp:ListItem Value="-1">市场价</asp:ListItem><asp:ListItem Value="0">本店价</asp:ListItem></asp:DropDownList>
<asp:DropDownList ID="selectList2" runat="server"><asp:ListItem Value="0">上调</asp:ListItem><asp:ListItem Value="1">下调</asp:ListItem></asp:DropDownList>
<asp:TextBox ID="price" runat="server" Columns="4"></asp:TextBox>%</td></tr>
<tr><td></td><td><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="确定" ImageUrl="../images/save.gif" OnClick="ImageButton1_Click1" /></td></tr>
</table>
</form>
</body>
</html>
