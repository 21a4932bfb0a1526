<%@ Page Language="C#" Inherits="priretra_product_prosoryadd" %>
<%@ Register Assembly="FredCK.FCKeditorV2" Namespace="FredCK.FCKeditorV2" TagPrefix="FCKeditorV2" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>添加配件</title>
<script type="text/javascript" src="../js/admin.js"></script>
<script type="text/javascript">
// 保存前：配件名称必填，价格要是数字
function CheckFrm() {
    if (document.getElementById("proname").value == "") { alert("请填写配件名称!"); return false; }
    if (isNaN(document.getElementById("proprice1").value)) { alert("本店价必须是数字!"); return false; }
    return true;
}
</script>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<p><a href="../index.aspx">商品管理</a> | <a href="prosory.aspx">配件管理</a> | <a href="prosoryadd.aspx">添加配件</a></p>
<table>
<tr><td>配件名称：</td><td><input id="proname" runat="server" type="text" /></td></tr>
<tr><td>配件编号：</td><td><input id="procode" runat="server" type="text" />（留空自动生成）</td></tr>
<tr><td>所属类别：</td><td><asp:DropDownList ID="typeid" runat="server"><asp:ListItem Value="0">请选择类别</asp:ListItem></asp:DropDownList></td></tr>
<tr><td>品牌：</td><td><asp:DropDownList ID="propinpai" runat="server"><asp:ListItem Value="0">请选择品牌</asp:ListItem></asp:DropDownList></td></tr>
<tr><td>进货价：</td><td><input id="proprice5" runat="server" type="text" value="0" /></td></tr>
<tr><td>本店价：</td><td><input id="proprice1" runat="server" type="text" value="0" /></td></tr>
<tr><td>市场价：</td><td><input id="proprice3" runat="server" type="text" value="0" /></td></tr>
<tr><td>会员价：</td><td><asp:DataList ID="DataList1" runat="server"><ItemTemplate><%# Eval("rank") %>：<input name='proprice2_<%# Eval("rankid") %>' value='<%# Eval("price") %>' type="text" size="6" /></ItemTemplate></asp:DataList>（-1 表示按会员等级折扣）</td></tr>
<tr><td>赠送积分：</td><td><input id="proscore1" runat="server" type="text" value="0" /></td></tr>
<tr><td>积分购买：</td><td><input id="proscore2" runat="server" type="text" value="0" /></td></tr>
<tr><td>促销：</td><td><asp:CheckBox ID="iscuxao" runat="server" Text="促销" /> 促销价：<asp:TextBox ID="proprice4" runat="server" Text="0"></asp:TextBox>
从 <asp:TextBox ID="prodate1" runat="server"></asp:TextBox> 到 <asp:TextBox ID="prodate2" runat="server"></asp:TextBox></td></tr>
<tr><td>规格：</td><td><%= spestr %>规格名：<input name="text" type="text" style="width: 50px" />价格：<input name="textprice" type="text" style="width: 50px" /></td></tr>
<tr><td>简介：</td><td><asp:TextBox ID="promsg" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
<tr><td>大图片：</td><td><asp:TextBox ID="bigpic" runat="server"></asp:TextBox> <input id="file1" runat="server" type="file" />
<asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" /> <asp:CheckBox ID="CheckBox1" runat="server" Text="自动生成缩略图" /></td></tr>
<tr><td>小图片：</td><td><asp:TextBox ID="smallpic" runat="server"></asp:TextBox> <input id="file2" runat="server" type="file" />
<asp:Button ID="Button2" runat="server" Text="上传" OnClick="Button2_Click" /></td></tr>
<tr><td>详细介绍：</td><td><FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" /></td></tr>
</table>
<p><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" ImageUrl="../images/save.gif" OnClick="ImageButton1_Click" /></p>
</form>
</body>
</html>
