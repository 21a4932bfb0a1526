<%@ Page Language="C#" Inherits="priretra_product_goods_batch_select_add02" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>批量修改商品（统一修改）</title>
<script type="text/javascript">
// 统一修改前确认
function clicks() {
    return confirm("确定把这些值统一应用到所有选中的商品吗?");
}
</script>
</head>
<body>
<form id="form1" runat="server">
<p><a href="../index.aspx">商品管理</a> | <a href="goods_batch_select.aspx">批量修改</a></p>
<asp:Label ID="Labelname" runat="server"></asp:Label>
<asp:Label ID="Labelcontent" runat="server"></asp:Label>
<p><asp:ImageButton ID="ImageButton2" runat="server" AlternateText="保存" ImageUrl="../images/save.gif" OnClick="ImageButton1_Click" /></p>
</form>
</body>
</html>
