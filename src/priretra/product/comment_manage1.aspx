<%@ Page Language="C#" Inherits="priretra_product_comment_manage1" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>商品评论</title>
<script type="text/javascript" src="../js/admin.js"></script>
</head>
<body>
<form id="form1" runat="server">
<p><a href="../index.aspx">商品管理</a> | <a href="comment_manage1.aspx">评论管理</a></p>
<p>关键字 <input type="text" id="keyword" runat="server" /> <asp:ImageButton ID="ImageButton2" runat="server" AlternateText="搜索" ImageUrl="../images/search.gif" OnClick="ImageButton2_Click" /></p>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="commentid" AllowPaging="true" PageSize="10" AllowSorting="true"
 OnRowDataBound="GridView1_RowDataBound" OnSorting="GridView1_Sorting" EmptyDataText="暂无评论">
<PagerSettings Visible="false" />
<Columns>
<asp:TemplateField>
<HeaderTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></HeaderTemplate>
<ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate>
</asp:TemplateField>
<asp:BoundField DataField="memberid" HeaderText="会员" />
<asp:BoundField DataField="types" HeaderText="类型" />
<asp:BoundField DataField="proid" HeaderText="评论对象" HtmlEncode="false" />
<asp:BoundField DataField="content" HeaderText="内容" />
<asp:BoundField DataField="updatetime" HeaderText="时间" SortExpression="updatetime" />
<asp:BoundField DataField="states" HeaderText="回复" />
<asp:BoundField DataField="commentid" HeaderText="编号" />
<asp:TemplateField HeaderText="操作">
<ItemTemplate><a href="comment_manage_add1.aspx?cid=<%# Eval("commentid") %>">查看/回复</a> <a href="comment_manage1.aspx?action=del&amp;cid=<%# Eval("commentid") %>" onclick="return confirm('确定要删除吗?');">删除</a></ItemTemplate>
</asp:TemplateField>
</Columns>
</asp:GridView>
<p><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="删除所选" ImageUrl="../images/del.gif" OnClick="ImageButton1_Click" /></p>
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
