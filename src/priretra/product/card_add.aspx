<%@ Page Language="C#" Inherits="priretra_product_card_add" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>添加优惠卡</title>
</head>
<body>
<form id="form1" runat="server">
<p><a href="../index.aspx">商品管理</a> | <a href="card.aspx">优惠卡管理</a> | <a href="card_add.aspx">添加优惠卡</a></p>
<table>
<tr><td>添加方式</td><td><input type="radio" id="Radio1" name="cardway" runat="server" checked="true" />单张 <input type="radio" id="Radio2" name="cardway" runat="server" />批量</td></tr>
<tr><td>卡号</td><td><asp:TextBox ID="cardcode" runat="server"></asp:TextBox></td></tr>
<tr><td>密码</td><td><asp:TextBox ID="cardpas" runat="server"></asp:TextBox></td></tr>
<tr><td>批量卡号</td><td><asp:TextBox ID="cardcodes" runat="server" TextMode="MultiLine" Rows="8" Columns="40"></asp:TextBox><br />每行一张：卡号|密码</td></tr>
<tr><td>面值</td><td><input type="text" id="cardprice" runat="server" value="0" /> （折扣卡填 85 表示打8.5折）</td></tr>
<tr><td>类型</td><td><select id="types" runat="server"><option value="0">享受现金减免</option><option value="1">享受价格折扣</option></select></td></tr>
<tr><td>最低消费</td><td><asp:TextBox ID="cardsa1" runat="server" Text="0"></asp:TextBox></td></tr>
<tr><td>有效期</td><td><input type="text" id="endtime" runat="server" /></td></tr>
<tr><td>发行单位</td><td><input type="text" id="company" runat="server" /></td></tr>
</table>
<p><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" ImageUrl="../images/save.gif" OnClick="ImageButton1_Click" /></p>
</form>
</body>
</html>
