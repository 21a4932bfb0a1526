"""Sign-in and the category pages (category.aspx, category_add.aspx)."""
from conftest import Browser, Form
from test_prices import run_script

JPEG = bytes.fromhex("ffd8ffe000104a46494600010100000100010000ffdb004300" + "08" * 64 + "ffc0000b080001000101011100ffc4001f0000010501010101010100000000000000000102030405060708090a0bffc400b5100002010303020403050504040000017d01020300041105122131410613516107227114328191a1082342b1c11552d1f02433627282090a161718191a25262728292a3435363738393a434445464748494a535455565758595a636465666768696a737475767778797a838485868788898a92939495969798999aa2a3a4a5a6a7a8a9aab2b3b4b5b6b7b8b9bac2c3c4c5c6c7c8c9cad2d3d4d5d6d7d8d9dae1e2e3e4e5e6e7e8e9eaf1f2f3f4f5f6f7f8f9faffda0008010100003f00d2cf20ffd9")


def test_sign_in(site):
    b = site.login()
    assert "商品类别" in b.get("index.aspx").text


def test_wrong_password_stays_on_login(site):
    b = Browser(site.base)
    for name, password in (("admin", "nope"), ("", "")):
        r = b.submit(b.get("login.aspx"), {"adminname": name, "adminpass": password}, click="Button1")
        assert site.alerts(r) == ["用户名或密码错误!"]
    assert "../login.aspx" in b.get("product/category.aspx").text


def add(b, **fields):
    return b.follow(b.submit(b.get("product/category_add.aspx"), fields, click="ImageButton1"))


def test_tree_lists_categories_with_links(site):
    site.exec("insert into DB_Productclass (classid, parentid, classname, visible) values (300, 267, '手机', 0)")
    site.exec("update DB_Productclass set amount=1 where classid=267")
    text = site.login().get("product/category.aspx").text
    assert "|--商品" in text.replace("<a href='javascript:open_menu(tr_267);'>", "") and "&nbsp;&nbsp;|--" in text
    assert "action=noo&amp;cid=300" in text and "action=yess&amp;cid=267" in text
    assert "name='order_300'" in text and "category_add.aspx?cid=300" in text
    assert "action=del&amp;cid=300" in text
    assert "action=del&amp;cid=267" not in text and "action=del&amp;cid=268" not in text


def test_add_category_with_picture(site):
    b = site.login()
    page = b.get("product/category_add.aspx")
    page = b.submit(page, {}, click="Button1", files={"file1": ("p.jpg", JPEG, "image/jpeg")})
    pic = dict(Form(page.text).fields)["classpic"]
    assert (site.root / "uploadfile" / "product" / pic).exists()
    r = b.submit(page, {"classname": "手机", "typeidc": "267", "classorder": "5", "classkey": "k", "classpcs": "20",
                        "FCKeditor1": "<p>介绍</p>", "CheckBox2": "on"}, click="ImageButton1")
    assert site.alerts(r) == ["产品类别添加成功"]
    assert site.db("select parentid, classname, classorder, visible, ishead, classkey, classpcs, classcontent, classpic "
                   "from DB_Productclass where classname='手机'") == [(267, "手机", 5, 1, 1, "k", "20", "<p>介绍</p>", pic)]
    assert site.db("select amount from DB_Productclass where classid=267") == [(1,)]
    page = b.submit(b.get("product/category_add.aspx?cid=269"), {}, click="Button1")  # 修改时没选文件，原图不丢
    assert site.alerts(page)[0] == "请选择要上传的文件!" and dict(Form(page.text).fields)["classpic"] == pic


def test_edit_moves_category_and_amounts_follow(site):
    b = site.login()
    add(b, classname="耳机", typeidc="267")
    cid = site.db("select classid from DB_Productclass where classname='耳机'")[0][0]
    page = b.get("product/category_add.aspx?cid=%d" % cid)
    assert 'value="耳机"' in page.text and '<option selected="selected" value="267">' in page.text
    r = b.submit(page, {"classname": "耳麦", "typeidc": "268", "CheckBox1": None}, click="ImageButton1")
    assert site.alerts(r) == ["产品类别修改成功"]
    assert site.db("select parentid, classname, visible from DB_Productclass where classid=?", cid) == [(268, "耳麦", 0)]
    assert site.db("select classid, amount from DB_Productclass where classid in (267, 268)") == [(267, 0), (268, 1)]
    b.submit(b.get("product/category_add.aspx?cid=%d" % cid), {"typeidc": "0"}, click="ImageButton1")  # 移到顶级，原上级减一
    assert site.db("select classid, parentid, amount from DB_Productclass") == [(267, 0, 0), (268, 0, 0), (cid, 0, 0)]


def test_top_level_category_saved_through_its_edit_page(site):
    b = site.login()
    page = b.get("product/category_add.aspx?cid=267")
    assert '<option selected="selected" value="0">' in page.text and run_script(page, "CheckFrm()", "0") == [True, []]
    r = b.submit(page, {"classname": "全部商品", "classorder": "3"}, click="ImageButton1")
    assert site.alerts(r) == ["产品类别修改成功"]
    assert site.db("select classid, parentid, classname, classorder, amount from DB_Productclass") == \
        [(267, 0, "全部商品", 3, 0), (268, 0, "配件", 2, 0)]


def test_toggle_remove_and_reorder(site):
    site.exec("insert into DB_Productclass (classid, parentid, classname, amount) values (300, 267, 'a', 1)")
    site.exec("insert into DB_Productclass (classid, parentid, classname) values (301, 300, 'b')")
    site.exec("insert into DB_Productclass (classid, parentid, classname) values (302, 267, 'c')")
    site.exec("insert into DB_Product (productid, typeid) values (1, 301)")
    site.exec("update DB_Productclass set amount=2 where classid=267")
    b = site.login()
    b.get("product/category.aspx?action=yess&cid=302")
    assert site.db("select visible from DB_Productclass where classid=302") == [(0,)]
    b.get("product/category.aspx?action=noo&cid=302")
    assert site.db("select visible from DB_Productclass where classid=302") == [(1,)]
    r = b.submit(b.get("product/category.aspx"), {"chk": ["0", "302", "300"], "order_302": "9", "order_300": ""}, click="ImageButton1")
    assert site.alerts(r) == ["排序须为数字!"] and site.db("select classorder from DB_Productclass where classid=302") == [(0,)]
    r = b.submit(b.get("product/category.aspx"), {"chk": ["0", "302"], "order_302": "9", "order_300": "7"}, click="ImageButton1")
    assert site.alerts(r) == ["更新成功!"]
    assert site.db("select classid, classorder from DB_Productclass where classid in (300, 302)") == [(300, 0), (302, 9)]
    b.get("product/category.aspx?action=del&cid=300")
    assert site.db("select classid from DB_Productclass where classid between 300 and 302") == [(302,)]
    assert site.db("select count(*) from DB_Product") == [(0,)]
    assert site.db("select amount from DB_Productclass where classid=267") == [(1,)]
