<%@ Page Language="C#" Inherits="priretra_brand" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>品牌管理</title>
<script type="text/javascript" src="../js/admin.js"></script>
</head>
<body>
<form id="form1" runat="server">
<p><a href="../index.aspx">商品管理</a> | <a href="brand.aspx">品牌管理</a> | <a href="brand_add.aspx">添加品牌</a></p>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="20" AllowSorting="True"
    DataKeyNames="pinpaiid" OnRowDataBound="GridView1_RowDataBound" OnSorting="GridView1_Sorting">
<PagerSettings Visible="False" />
<Columns>
<asp:TemplateField>
<HeaderTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></HeaderTemplate>
<ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate>
</asp:TemplateField>
<asp:BoundField DataField="pinpainame" HeaderText="品牌名称" SortExpression="pinpainame" />
<asp:BoundField DataField="pinpaiurl" HeaderText="品牌网址" />
<asp:TemplateField HeaderText="排序">
<ItemTemplate><asp:TextBox ID="TextBox1" runat="server" Columns="4" Text='<%# Eval("pinpaiorder") %>'></asp:TextBox></ItemTemplate>
</asp:TemplateField>
<asp:BoundField DataField="visible" HeaderText="显示" />
<asp:BoundField DataField="pinpaiid" HeaderText="编号" />
<asp:TemplateField HeaderText="操作">
<ItemTemplate><a href="brand_add.aspx?pid=<%# Eval("pinpaiid") %>">修改</a> <a href="brand.aspx?action=del&amp;pinpaiid=<%# Eval("pinpaiid") %>" onclick="return confirm('确定要删除吗?');">删除</a></ItemTemplate>
</asp:TemplateField>
</Columns>
</asp:GridView>
<p>
<asp:LinkButton ID="btnFirst" runat="server" OnClick="PagerButtonClick">首页</asp:LinkButton>
<asp:LinkButton ID="btnPrev" runat="server" OnClick="PagerButtonClick">上一页</asp:LinkButton>
<asp:LinkButton ID="btnNext" runat="server" OnClick="PagerButtonClick">下一页</asp:LinkButton>
<asp:LinkButton ID="btnLast" runat="server" OnClick="PagerButtonClick">尾页</asp:LinkButton>
<asp:Label ID="LblCurrentIndex" runat="server"></asp:Label>
<asp:Label ID="LblPageCount" runat="server"></asp:Label>
<asp:Label ID="LblRecordCount" runat="server"></asp:Label>
转到 <asp:DropDownList ID="ddlCurrentPage" runat="server" AutoPostBack="True" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged"></asp:DropDownList> 页
</p>
<p>
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="删除" ImageUrl="../images/del.gif" OnClick="ImageButton1_Click" />
<asp:ImageButton ID="ImageButton2" runat="server" AlternateText="更新排序" ImageUrl="../images/order.gif" OnClick="ImageButton2_Click" />
</p>
</form>
</body>
</html>
