<%@ Page Language="C#" Inherits="priretra_product_brand_add" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>添加品牌</title>
<script type="text/javascript">
// 提交前检查：品牌名称必填，排序须为数字
function CheckFrm() {
    if (document.getElementById("pinpainame").value == "") { alert("请填写品牌名称!"); return false; }
    if (isNaN(parseInt(document.getElementById("pinpaiorder").value, 10))) { alert("排序必须是数字!"); return false; }
    return true;
}
</script>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<p><a href="../index.aspx">商品管理</a> | <a href="brand.aspx">品牌管理</a> | <a href="brand_add.aspx">添加品牌</a></p>
<table>
<tr><td>品牌名称：</td><td><input id="pinpainame" type="text" runat="server" /></td></tr>
<tr><td>品牌网址：</td><td><input id="pinpaiurl" type="text" runat="server" value="http://" /></td></tr>
<tr><td>排序：</td><td><input id="pinpaiorder" type="text" runat="server" value="0" /></td></tr>
<tr><td>是否显示：</td><td><asp:CheckBox ID="CheckBox1" runat="server" Checked="True" Text="显示" /></td></tr>
<tr><td>品牌标志：</td><td><asp:TextBox ID="pinpailogo" runat="server"></asp:TextBox>
<input id="file1" type="file" runat="server" /> <asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" /></td></tr>
<tr><td>品牌描述：</td><td><asp:TextBox ID="pinpaicontent" runat="server" TextMode="MultiLine" Rows="6" Columns="60"></asp:TextBox></td></tr>
<tr><td></td><td><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" ImageUrl="../images/save.gif" OnClick="ImageButton1_Click" /></td></tr>
</table>
</form>
</body>
</html>
