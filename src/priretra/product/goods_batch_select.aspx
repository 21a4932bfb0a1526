<%@ Page Language="C#" Inherits="priretra_product_goods_batch_select" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>批量修改商品</title>
</head>
<body>
<form id="form1" runat="server">
<p><a href="../index.aspx">商品管理</a> | <a href="goods_batch_select.aspx">批量修改</a></p>
<table>
<tr><td colspan="3"><asp:RadioButton ID="Radio1" runat="server" GroupName="selecttype" Checked="true" Text="按类别、品牌选择商品" /></td></tr>
<tr><td colspan="3">商品类别：<asp:DropDownList ID="typeid" runat="server"><asp:ListItem Value="0">所有类别</asp:ListItem></asp:DropDownList>
品牌：<asp:DropDownList ID="propinpai" runat="server"><asp:ListItem Value="0">所有品牌</asp:ListItem></asp:DropDownList>
<asp:ImageButton ID="ImageButton2" runat="server" AlternateText="查找" ImageUrl="../images/search.gif" OnClick="ImageButton2_Click" /></td></tr>
<tr><td><asp:ListBox ID="lbLeft" runat="server" Rows="12" Width="220px" SelectionMode="Multiple"></asp:ListBox></td>
<td><asp:Button ID="btnToRight" runat="server" Text=" > " OnClick="btnToRight_Click" /><br />
<asp:Button ID="btnToAllRight" runat="server" Text=">>" OnClick="btnToAllRight_Click" /><br />
<asp:Button ID="btnToLeft" runat="server" Text=" < " OnClick="btnToLeft_Click" /><br />
<asp:Button ID="btnToAllLeft" runat="server" Text="<<" OnClick="btnToAllLeft_Click" /></td>
<td><asp:ListBox ID="lbRight" runat="server" Rows="12" Width="220px" SelectionMode="Multiple"></asp:ListBox></td></tr>
<tr><td colspan="3"><asp:RadioButton ID="Radio2" runat="server" GroupName="selecttype" Text="按商品编号选择（每行一个编号）" /><br />
<asp:TextBox ID="cardcodes" runat="server" TextMode="MultiLine" Rows="6" Columns="40"></asp:TextBox></td></tr>
<tr><td colspan="3">修改方式：<asp:RadioButton ID="Radio3" runat="server" GroupName="edittype" Checked="true" Text="逐个修改" />
<asp:RadioButton ID="Radio4" runat="server" GroupName="edittype" Text="统一修改" /></td></tr>
<tr><td colspan="3"><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="下一步" ImageUrl="../images/next.gif" OnClick="ImageButton1_Click1" /></td></tr>
</table>
</form>
</body>
</html>
