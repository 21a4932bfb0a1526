<%@ Page Language="C#" Inherits="priretra_product_prosory" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>配件管理</title>
<script type="text/javascript" src="../js/admin.js"></script>
</head>
<body>
<form id="form1" runat="server">
<p><a href="../index.aspx">商品管理</a> | <a href="prosory.aspx">配件管理</a> | <a href="prosoryadd.aspx">添加配件</a></p>
<p>类别：<asp:DropDownList ID="typeid" runat="server"><asp:ListItem Value="268">全部配件</asp:ListItem></asp:DropDownList>
属性：<select id="ishot" runat="server">
<option value="0">全部</option>
<option value="1">新品</option>
<option value="2">推荐</option>
<option value="3">热卖</option>
<option value="4">特价</option>
</select>
关键字：<input id="keyname" runat="server" type="text" />
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="搜索" ImageUrl="../images/search.gif" OnClick="ImageButton1_Click" /></p>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="proid" AllowPaging="true" PageSize="10" AllowSorting="true"
 OnRowDataBound="GridView1_RowDataBound" OnSorting="GridView1_Sorting">
<PagerSettings Visible="false" />
<Columns>
<asp:TemplateField>
<HeaderTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></HeaderTemplate>
<ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate>
</asp:TemplateField>
<asp:BoundField DataField="proname" HeaderText="配件名称" SortExpression="proname" />
<asp:BoundField DataField="procode" HeaderText="编号" />
<asp:TemplateField HeaderText="排序">
<ItemTemplate><asp:TextBox ID="TextBox1" runat="server" Width="30" Text='<%# Eval("proorder") %>'></asp:TextBox></ItemTemplate>
</asp:TemplateField>
<asp:BoundField DataField="proprice1" HeaderText="本店价" />
<asp:BoundField DataField="proisshow" HeaderText="显示" />
<asp:BoundField DataField="proisnew1" HeaderText="新品" />
<asp:TemplateField HeaderText="操作">
<ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" Target="_blank">查看</asp:HyperLink>
<a href='prosoryadd.aspx?pid=<%# Eval("proid") %>'>编辑</a>
<a href='prosory.aspx?action=copy&amp;pid=<%# Eval("proid") %>'>复制</a>
<a href='prosory.aspx?action=del&amp;pid=<%# Eval("proid") %>' onclick="return confirm('确定要删除吗?');">删除</a></ItemTemplate>
</asp:TemplateField>
<asp:BoundField DataField="proid" HeaderText="编号" />
<asp:BoundField DataField="typeid" HeaderText="类别" />
</Columns>
</asp:GridView>
<p><asp:Label ID="LblRecordCount" runat="server"></asp:Label> <asp:Label ID="LblCurrentIndex" runat="server"></asp:Label> <asp:Label ID="LblPageCount" runat="server"></asp:Label>
<asp:LinkButton ID="btnFirst" runat="server" OnClick="PagerButtonClick">首页</asp:LinkButton>
<asp:LinkButton ID="btnPrev" runat="server" OnClick="PagerButtonClick">上一页</asp:LinkButton>
<asp:LinkButton ID="btnNext" runat="server" OnClick="PagerButtonClick">下一页</asp:LinkButton>
<asp:LinkButton ID="btnLast" runat="server" OnClick="PagerButtonClick">尾页</asp:LinkButton>
转到第<asp:DropDownList ID="ddlCurrentPage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged"></asp:DropDownList>页</p>
<p>选中的配件：<select id="selectid" runat="server">
<option value="0">保存排序</option>
<option value="1">删除</option>
<option value="2">设为显示</option>
<option value="3">取消显示</option>
<option value="4">设为新品</option>
<option value="5">取消新品</option>
<option value="6">设为推荐</option>
<option value="7">取消推荐</option>
<option value="8">设为热卖</option>
<option value="9">取消热卖</option>
<option value="10">设为特价</option>
<option value="11">取消特价</option>
</select>
<asp:ImageButton ID="ImageButton2" runat="server" AlternateText="执行" ImageUrl="../images/update.gif" OnClick="ImageButton2_Click" /></p>
</form>
</body>
</html>
