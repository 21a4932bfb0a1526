"""Product relations: related products (goods_add05), accessories (goods_add06), related articles (goods_add07)."""
import re


def options(page, name):
    """(value, text) of the <option>s of the select named name."""
    body = re.search(r'<select[^>]*name="%s"[^>]*>(.*?)</select>' % name, page.text, re.S).group(1)
    return re.findall(r'<option[^>]*value="([^"]*)"[^>]*>([^<]*)</option>', body)


def products(site):
    site.exec("insert into DB_Productclass (classid, parentid, classname) values (300, 267, '手机')")
    site.exec("insert into DB_Productclass (classid, parentid, classname) values (301, 268, '耳机')")
    for row in ((1, "旗舰手机", "P001", 300, 1999, 1), (2, "备用手机", "P002", 300, 999, 1), (3, "老人手机-X1", "P003", 267, 299, 1),
                (4, "下架手机", "P004", 300, 10, 0), (5, "蓝牙耳机", "A005", 301, 88.5, 1), (6, "有线耳机", "A006", 301, 20, 1)):
        site.exec("insert into DB_Shoppro (proid, proname, procode, typeid, proprice1, visible) values (?,?,?,?,?,?)", *row)


def search(b, url, **fields):
    return b.submit(b.get(url), fields, click="ImageButton2")


# ---- 关联商品 goods_add05 ----

def test_related_products_search_add_save_reopen(site):
    products(site)
    b = site.login()
    page = b.get("product/goods_add05.aspx?pid=1")
    assert ("300", "|--手机") in options(page, "typeid") and ("301", "|--耳机") not in options(page, "typeid")
    assert "goods_add06.aspx?pid=1" in page.text and "function clicka()" in page.text and "return clicka();" in page.text
    page = search(b, "product/goods_add05.aspx?pid=1", typeid="300")  # 本类、上架、不含自己
    assert options(page, "lbLeft") == [("2", "备用手机")]
    page = b.submit(page, {"typeid": "0", "keyname": "P00"}, click="ImageButton2")  # 名称或编号，不重复列出
    assert options(page, "lbLeft") == [("2", "备用手机"), ("3", "老人手机-X1")]
    page = b.submit(page, {"lbLeft": "2", "Radio1": "[双向关联]"}, click="btnToRight")
    page = b.submit(page, {"lbLeft": "3", "Radio1": "[单向关联]", "lbRight": None}, click="btnToRight")
    assert options(page, "lbRight") == [("2", "备用手机-[双向关联]"), ("3", "老人手机-X1-[单向关联]")]
    page = b.follow(b.submit(page, {"lbRight": None}, click="ImageButton1"))
    assert sorted(site.db("select proid, proids, pronames, lian from DB_Proxian")) == [
        (1, 2, "备用手机", 1), (1, 3, "老人手机-X1", 0), (2, 1, "旗舰手机", 1)]
    assert options(page, "lbRight") == [("2", "备用手机-[双向关联]"), ("3", "老人手机-X1-[单向关联]")]
    assert options(b.get("product/goods_add05.aspx?pid=2"), "lbRight") == [("1", "旗舰手机-[双向关联]")]
    # 再保存一次：不多出行
    b.follow(b.submit(page, {"lbRight": None}, click="ImageButton1"))
    assert len(site.db("select * from DB_Proxian")) == 3
    # 对方商品保存它自己的单向关联：不删本商品的单向关联
    page = b.submit(search(b, "product/goods_add05.aspx?pid=3", keyname="旗舰"), {"lbLeft": "1"}, click="btnToRight")
    b.follow(b.submit(page, click="ImageButton1"))
    assert sorted(site.db("select proid, proids, lian from DB_Proxian")) == [(1, 2, 1), (1, 3, 0), (2, 1, 1), (3, 1, 0)]


def test_related_products_add_all_and_no_duplicates(site):
    products(site)
    b = site.login()
    page = search(b, "product/goods_add05.aspx?pid=1", keyname="手机")
    page = b.submit(page, {"lbLeft": "3"}, click="btnToRight")
    page = b.submit(page, {"lbLeft": "3", "lbRight": None}, click="btnToRight")  # 已在右边的不再添加
    assert options(page, "lbRight") == [("3", "老人手机-X1-[单向关联]")]
    page = b.submit(page, {"Radio1": "[双向关联]"}, click="btnToAllRight")  # 左边仍选着 3：其余的都加上，已在右边的不重复
    assert options(page, "lbRight") == [("3", "老人手机-X1-[单向关联]"), ("2", "备用手机-[双向关联]")]


def test_related_products_remove_one_and_all(site):
    products(site)
    for row in ((1, 2, "备用手机", 1), (2, 1, "旗舰手机", 1), (1, 3, "老人手机-X1", 0), (3, 1, "旗舰手机", 0)):
        site.exec("insert into DB_Proxian (proid, proids, pronames, lian) values (?,?,?,?)", *row)
    b = site.login()
    page = b.get("product/goods_add05.aspx?pid=1")
    page = b.submit(page, {"lbRight": "2"}, click="btnToLeft")  # 双向：连同反向一起删
    assert options(page, "lbRight") == [("3", "老人手机-X1-[单向关联]")]
    assert sorted(site.db("select proid, proids from DB_Proxian")) == [(1, 3), (3, 1)]
    page = b.submit(page, {"lbRight": None}, click="btnToAllLeft")  # 单向：只删本商品的那一行
    assert options(page, "lbRight") == []
    assert site.db("select proid, proids from DB_Proxian") == [(3, 1)]


# ---- 配件 goods_add06 ----

def test_accessories_price_add_save_remove(site):
    products(site)
    b = site.login()
    page = b.get("product/goods_add06.aspx?pid=1")
    assert ("301", "|--耳机") in options(page, "typeid") and ("300", "|--手机") not in options(page, "typeid")
    assert "new Array('88.5','5')" in page.text and "function changearea1()" in page.text and 'onchange="changearea1()"' in page.text
    page = search(b, "product/goods_add06.aspx?pid=1", typeid="301")
    assert options(page, "lbLeft") == [("5", "蓝牙耳机"), ("6", "有线耳机")]
    page = b.submit(page, {"lbLeft": "5", "price": "88.5"}, click="btnToRight")
    page = b.submit(page, {"lbLeft": "5", "price": "70", "lbRight": None}, click="btnToRight")  # 不重复添加
    page = b.submit(page, {"lbLeft": "6", "price": "15", "lbRight": None}, click="btnToRight")
    assert options(page, "lbRight") == [("5", "蓝牙耳机-[88.5]"), ("6", "有线耳机-[15]")]
    page = b.follow(b.submit(page, {"lbRight": None}, click="ImageButton1"))
    assert sorted(site.db("select proid, proids, pronames, price from DB_Propei")) == [(1, 5, "蓝牙耳机", 88.5), (1, 6, "有线耳机", 15)]
    assert options(page, "lbRight") == [("5", "蓝牙耳机-[88.5]"), ("6", "有线耳机-[15]")]
    page = b.submit(page, {"lbRight": "5"}, click="btnToLeft")
    assert options(page, "lbRight") == [("6", "有线耳机-[15]")] and site.db("select proids from DB_Propei") == [(6,)]
    page = b.submit(page, {"lbRight": None}, click="btnToAllLeft")
    assert options(page, "lbRight") == [] and site.db("select * from DB_Propei") == []


# ---- 关联文章 goods_add07 ----

def test_related_articles_search_add_save_remove(site):
    products(site)
    for row in ((11, "手机选购指南", 1, 1), (12, "手机保养", 1, 1), (13, "手机旧闻", 0, 1), (14, "English phone", 1, 2), (15, "公司新闻", 1, 1)):
        site.exec("insert into DB_News (newsid, newsname, visible, languages) values (?,?,?,?)", *row)
    b = site.login()
    page = search(b, "product/goods_add07.aspx?pid=1", keyname="手机")
    assert options(page, "lbLeft") == [("11", "手机选购指南"), ("12", "手机保养")]
    page = b.submit(page, {"lbLeft": "12"}, click="btnToRight")
    page = b.submit(page, click="btnToAllRight")  # 左边仍选着 12：全部添加，已有的不重复
    assert options(page, "lbRight") == [("12", "手机保养"), ("11", "手机选购指南")]
    page = b.follow(b.submit(page, {"lbRight": None}, click="ImageButton1"))
    assert sorted(site.db("select proid, newsid from DB_Pronew")) == [(1, 11), (1, 12)]
    assert sorted(options(page, "lbRight")) == [("11", "手机选购指南"), ("12", "手机保养")]
    page = b.submit(page, {"lbRight": "11"}, click="btnToLeft")
    assert options(page, "lbRight") == [("12", "手机保养")] and site.db("select newsid from DB_Pronew") == [(12,)]
    page = b.submit(page, {"lbRight": None}, click="btnToAllLeft")
    assert options(page, "lbRight") == [] and site.db("select * from DB_Pronew") == []

