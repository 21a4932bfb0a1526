<%@ Page Language="C#" Inherits="priretra_product_category_add" %>
<%@ Register Assembly="FredCK.FCKeditorV2" Namespace="FredCK.FCKeditorV2" TagPrefix="FCKeditorV2" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>添加商品类别</title>
<script type="text/javascript">
// 类别名称必填，排序须为数字（所属类别选“请选择”即顶级类别）
function CheckFrm() {
    if (document.getElementById("classname").value == "") { alert("请输入类别名称!"); return false; }
    if (isNaN(parseInt(document.getElementById("classorder").value))) { alert("排序须为数字!"); return false; }
    return true;
}
</script>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<p><a href="../index.aspx">商品管理</a> | <a href="category.aspx">商品类别</a></p>
<table border="1" cellpadding="3" cellspacing="0">
<tr id="cn" runat="server"><td>类别名称</td><td><input type="text" id="classname" runat="server" /></td></tr>
<tr id="typecn" runat="server"><td>所属类别</td><td><asp:DropDownList ID="typeidc" runat="server"><asp:ListItem Value="0">请选择</asp:ListItem></asp:DropDownList></td></tr>
<tr><td>每页个数</td><td><input type="text" id="classpcs" runat="server" /></td></tr>
<tr><td>排序</td><td><input type="text" id="classorder" runat="server" value="0" /></td></tr>
<tr><td>是否显示</td><td><asp:CheckBox ID="CheckBox1" runat="server" Checked="true" Text="显示" /> <asp:CheckBox ID="CheckBox2" runat="server" Text="首页显示" /></td></tr>
<tr><td>关键字</td><td><input type="text" id="classkey" runat="server" /></td></tr>
<tr id="cnco" runat="server"><td>类别介绍</td><td><FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" /></td></tr>
<tr><td>类别图片</td><td><asp:TextBox ID="classpic" runat="server"></asp:TextBox> <input type="file" id="file1" runat="server" /> <asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" /></td></tr>
</table>
<p><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" ImageUrl="../images/save.gif" OnClick="ImageButton1_Click" /></p>
</form>
</body>
</html>
