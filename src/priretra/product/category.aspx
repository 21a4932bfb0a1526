<%@ Page Language="C#" Inherits="priretra_product_category" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>商品类别</title>
<script type="text/javascript">
// 表头复选框：全选或全不选
function SelectCheckBox(chk, box) {
    if (chk.length == undefined) chk = [chk];
    for (var i = 0; i < chk.length; i++) chk[i].checked = box.checked;
}
// 排序前至少选一个类别
function CheckSelect(chk) {
    if (chk.length == undefined) chk = [chk];
    for (var i = 0; i < chk.length; i++) if (chk[i].checked && chk[i].value != "0") return true;
    alert("请选择要排序的类别!");
    return false;
}
// 展开或收起子类别
function open_menu(tr) {
    tr.style.display = tr.style.display == "none" ? "" : "none";
}
</script>
</head>
<body>
<form id="form1" runat="server">
<p><a href="../index.aspx">商品管理</a> | <a href="category_add.aspx">添加类别</a></p>
<asp:Label ID="Label1" runat="server"></asp:Label>
<p><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="更新排序" ImageUrl="../images/order.gif" OnClick="ImageButton1_Click" /></p>
</form>
</body>
</html>
