<%@ Page Language="C#" Inherits="priretra_product_goods_trash" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>商品回收站</title>
<script type="text/javascript" src="../js/admin.js"></script>
</head>
<body>
<form id="form1" runat="server">
<p><a href="../index.aspx">商品管理</a> | <a href="goods_trash.aspx">回收站</a></p>
<p>关键字 <input type="text" id="keyword" runat="server" /> <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="搜索" ImageUrl="../images/search.gif" OnClick="ImageButton1_Click" /></p>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="proid" AllowPaging="true" PageSize="10" AllowSorting="true"
 OnRowDataBound="GridView1_RowDataBound" OnSorting="GridView1_Sorting" EmptyDataText="回收站是空的">
<PagerSettings Visible="false" />
<Columns>
<asp:TemplateField>
<HeaderTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></HeaderTemplate>
<ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate>
</asp:TemplateField>
<asp:TemplateField HeaderText="商品名称" SortExpression="proname">
<ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" Target="_blank" Text='<%# Eval("proname") %>'></asp:HyperLink></ItemTemplate>
</asp:TemplateField>
<asp:BoundField DataField="procode" HeaderText="商品编号" />
<asp:BoundField DataField="proprice1" HeaderText="本店价" />
<asp:BoundField DataField="proid" HeaderText="编号" />
<asp:BoundField DataField="typeid" HeaderText="类别" />
<asp:TemplateField HeaderText="操作">
<ItemTemplate><a href="goods_trash.aspx?action=edit&amp;pid=<%# Eval("proid") %>">还原</a> <a href="goods_trash.aspx?action=del&amp;pid=<%# Eval("proid") %>" onclick="return confirm('彻底删除后不能恢复，确定吗?');">彻底删除</a></ItemTemplate>
</asp:TemplateField>
</Columns>
</asp:GridView>
<p><select id="selectid" runat="server"><option value="0">请选择操作</option><option value="1">还原</option><option value="2">彻底删除</option></select>
<asp:ImageButton ID="ImageButton2" runat="server" AlternateText="执行" ImageUrl="../images/update.gif" OnClick="ImageButton2_Click" /></p>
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
