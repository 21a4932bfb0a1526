<%@ Page Language="C#" %>
<% if (Session["Adminlogin"] == null) { Response.Redirect("login.aspx"); } %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>商品管理</title></head>
<body>
<h3>商品管理</h3>
<ul>
<li><a href="product/category.aspx">商品类别</a> | <a href="product/category_add.aspx">添加类别</a></li>
<li><a href="product/brand.aspx">品牌管理</a> | <a href="product/brand_add.aspx">添加品牌</a></li>
<li><a href="product/goods_type.aspx">商品属性</a></li>
<li><a href="product/goods_add.aspx">添加商品</a></li>
<li><a href="product/prosory.aspx">配件管理</a> | <a href="product/prosoryadd.aspx">添加配件</a></li>
<li><a href="product/goodsprice.aspx">百分比价格</a> | <a href="product/goodsprice1.aspx">价格调整</a></li>
<li><a href="product/goods_batch_select.aspx">批量编辑</a> | <a href="product/goods_batch_add.aspx">批量添加</a></li>
<li><a href="product/card.aspx">优惠卡</a> | <a href="product/card_add.aspx">添加优惠卡</a></li>
<li><a href="product/comment_manage.aspx">商品评论</a> | <a href="product/comment_manage1.aspx">评论管理二</a></li>
<li><a href="product/goods_trash.aspx">回收站</a></li>
<li><a href="product/tag/manage.aspx">标签管理</a></li>
</ul>
</body>
</html>
