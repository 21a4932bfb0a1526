<%@ Page Language="C#" Inherits="priretra_product_card" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>优惠卡管理</title>
<script type="text/javascript" src="../js/admin.js"></script>
</head>
<body>
<form id="form1" runat="server">
<p><a href="../index.aspx">商品管理</a> | <a href="card.aspx">优惠卡管理</a> | <a href="card_add.aspx">添加优惠卡</a></p>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="cardid" AllowPaging="true" PageSize="10" AllowSorting="true"
 OnRowDataBound="GridView1_RowDataBound" OnSorting="GridView1_Sorting" EmptyDataText="暂无优惠卡">
<PagerSettings Visible="false" />
<Columns>
<asp:TemplateField>
<HeaderTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></HeaderTemplate>
<ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate>
</asp:TemplateField>
<asp:BoundField DataField="cardcode" HeaderText="卡号" SortExpression="cardcode" />
<asp:BoundField DataField="types" HeaderText="类型" />
<asp:BoundField DataField="cardprice" HeaderText="面值" />
<asp:BoundField DataField="cards1" HeaderText="最低消费" />
<asp:BoundField DataField="cards2" HeaderText="状态" />
<asp:BoundField DataField="memberid" HeaderText="使用会员" />
<asp:BoundField DataField="company" HeaderText="发行单位" />
<asp:TemplateField HeaderText="操作">
<ItemTemplate><a href="card_add.aspx?cid=<%# Eval("cardid") %>">编辑</a> <a href="card.aspx?action=del&amp;cid=<%# Eval("cardid") %>" onclick="return confirm('确定要删除吗?');">删除</a></ItemTemplate>
</asp:TemplateField>
<asp:BoundField DataField="cardid" HeaderText="编号" />
</Columns>
</asp:GridView>
<p>
<asp:Label ID="LblRecordCount" runat="server"></asp:Label>
<asp:Label ID="LblCurrentIndex" runat="server"></asp:Label>
<asp:Label ID="LblPageCount" runat="server"></asp:Label>
<asp:LinkButton ID="btnFirst" runat="server" OnClick="PagerButtonClick">首页</asp:LinkButton>
<asp:LinkButton ID="btnPrev" runat="server" OnClick="PagerButtonClick">上一页</asp:LinkButton>
<asp:LinkButton ID="btnNext" runat="server" OnClick="PagerButtonClick">下一页</asp:LinkButton>
<asp:LinkButton ID="btnLast" runat="server" OnClick="PagerButtonClick">尾页</asp:LinkButton>
跳转到 <asp:DropDownList ID="ddlCurrentPage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged"></asp:DropDownList> 页
</p>
</form>
</body>
</html>
