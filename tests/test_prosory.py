"""Accessories: the list (prosory.aspx) and the editor (prosoryadd.aspx); accessories are DB_Shoppro rows with protype=1."""
import re, struct, zlib
from conftest import Browser


def png(w=40, h=30):
    chunk = lambda t, d: struct.pack(">I", len(d)) + t + d + struct.pack(">I", zlib.crc32(t + d))
    raw = b"".join(b"\0" + b"\xff\0\0" * w for _ in range(h))
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", w, h, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(raw)) + chunk(b"IEND", b""))


def accessory(site, pid, name, typeid=268, **cols):
    cols = dict(dict(proid=pid, proname=name, procode="PJ%03d" % pid, typeid=typeid, proprice1=10, protype=1), **cols)
    site.exec("insert into DB_Shoppro (%s) values (%s)" % (",".join(cols), ",".join("?" * len(cols))), *cols.values())


def categories(site):
    site.exec("insert into DB_Productclass (classid, parentid, classname) values (301, 268, '耳机'), (302, 301, '蓝牙耳机'), (303, 268, '电池')")


def ids(page):
    return [int(x) for x in re.findall(r"prosoryadd\.aspx\?pid=(\d+)", page.text)]


def test_add_accessory(site):
    categories(site)
    site.exec("insert into DB_Pinpai (pinpaiid, pinpainame) values (5, '索尼')")
    b = site.login()
    page = b.get("product/prosoryadd.aspx")
    assert 'src="../js/admin.js"' in page.text and "function CheckFrm()" in page.text
    assert 'onclick="return CheckFrm();"' in page.text and "handlePromote(iscuxao);" in page.text
    assert "handleAutoThumb(CheckBox1);" in page.text
    assert re.findall(r'<option value="(\d+)">', page.text) == ["0", "301", "302", "303", "0", "5"]
    assert "|-|--蓝牙耳机" in page.text
    r = b.submit(page, {"proname": "耳机A", "typeid": "302", "propinpai": "5", "proprice1": "100", "proprice3": "120",
                        "proprice2_2": "80", "text": "红", "textprice": "5", "FCKeditor1": "<p>内容</p>",
                        "iscuxao": "on", "proprice4": "90"}, click="ImageButton1")
    assert site.alerts(r) == ["配件信息添加成功"]
    assert site.db("select proid, proname, procode, typeid, propinpai, proprice1, proprice3, iscuxao, proprice4, procontent, "
                   "spe, protype, visible, proku1 from DB_Shoppro") == [
        (1, "耳机A", "SP00001", 302, 5, 100, 120, 1, 90, "<p>内容</p>", 1, 1, 1, 100)]
    assert site.db("select rankid, productid, price from DB_Memberprice order by rankid") == [(1, 1, 95), (2, 1, 80)]
    assert site.db("select proid, spename, speprice from DB_Spe") == [(1, "红", 5)]
    assert "耳机A" in b.follow(r).text
    # 填了编号就用填的
    r = b.submit(b.get("product/prosoryadd.aspx"), {"proname": "电池", "procode": "X-1"}, click="ImageButton1")
    assert site.db("select procode, typeid, protype from DB_Shoppro where proid=2") == [("X-1", 0, 1)]


def test_edit_accessory_specs_and_prices(site):
    categories(site)
    b = site.login()
    b.submit(b.get("product/prosoryadd.aspx"), {"proname": "耳机A", "typeid": "301", "proprice1": "100",
                                                "text": "红,黑", "textprice": "5"}, click="ImageButton1")
    page = b.get("product/prosoryadd.aspx?pid=1")
    assert 'value="耳机A"' in page.text and '<option selected="selected" value="301">' in page.text
    assert "name='content_1' value='红,黑'" in page.text and "name='proprice2_1' value='95'" in page.text
    r = b.submit(page, {"proname": "耳机B", "proprice1": "200", "proprice2_1": "-1", "proprice2_2": "150",
                        "content_1": "蓝", "price_1": "7", "text": "绿", "textprice": "9"}, click="ImageButton1")
    assert site.alerts(r) == ["配件信息修改成功"] and "prosory.aspx" in r.text
    assert site.db("select proname, proprice1, procode, protype, spe from DB_Shoppro") == [("耳机B", 200, "SP00001", 1, 1)]
    assert site.db("select rankid, price from DB_Memberprice where productid=1 order by rankid") == [(1, 190), (2, 150)]
    assert site.db("select speid, spename, speprice from DB_Spe order by speid") == [(1, "蓝", 7), (2, "绿", 9)]
    # [-] 去掉一个规格，回到编辑页
    r = b.get("product/prosoryadd.aspx?sid=2&pid=1&action=del")
    assert "prosoryadd.aspx?pid=1" in r.text
    assert site.db("select speid from DB_Spe order by speid") == [(1,)]
    b.submit(b.get("product/prosoryadd.aspx?pid=1"), {"content_1": "8' 蓝"}, click="ImageButton1")  # 名字带单引号，再存一次不丢
    b.submit(b.get("product/prosoryadd.aspx?pid=1"), click="ImageButton1")
    assert site.db("select spename from DB_Spe order by speid") == [("8' 蓝",)]


def test_upload_picture_with_auto_thumbnail_while_editing(site):
    b = site.login()
    b.submit(b.get("product/prosoryadd.aspx"), {"proname": "耳机A", "text": "红", "textprice": "5"}, click="ImageButton1")
    page = b.get("product/prosoryadd.aspx?pid=1")
    page = b.submit(page, {"CheckBox1": "on"}, click="Button1", files={"file1": ("a.png", png(), "image/png")})
    assert site.alerts(page)[0] == "上传成功!"
    big = re.search(r'value="([^"]+)" name="bigpic"', page.text).group(1)
    assert 'value="small%s" name="smallpic"' % big in page.text and "name='content_1' value='红'" in page.text
    folder = site.root / "uploadfile" / "product"
    assert (folder / big).exists() and (folder / ("small" + big)).read_bytes()[:2] == b"\xff\xd8"
    b.submit(page, {}, click="ImageButton1")
    assert site.db("select propic1, propic2 from DB_Shoppro") == [(big, "small" + big)]
    for button in ("Button1", "Button2"):  # 没选文件：只提示，不生成缩略图，原图不丢
        page = b.submit(b.get("product/prosoryadd.aspx?pid=1"), {"CheckBox1": "on"}, click=button)
        assert site.alerts(page)[0] == "请选择要上传的文件!" and 'value="%s" name="bigpic"' % big in page.text
        assert 'value="small%s" name="smallpic"' % big in page.text
    assert site.db("select spename from DB_Spe") == [("红",)]


def test_list_shows_accessories(site):
    categories(site)
    accessory(site, 1, "耳机", 302, proprice1=12.5, proisshow=1, proisnew1=0)
    accessory(site, 2, "电池", 303, proisshow=0, proisnew1=1)
    accessory(site, 3, "旧件", visible=0)
    accessory(site, 4, "手机", 267, protype=0)
    assert "../login.aspx" in Browser(site.base).get("product/prosory.aspx").text
    page = site.login().get("product/prosory.aspx")
    assert ids(page) == [1, 2] and "总计 2个记录" in page.text
    row = [tr for tr in page.text.split("<tr") if "prosoryadd.aspx?pid=1'" in tr][0]
    assert "￥12.5" in row and "action=yes1&amp;pid=1><img src='../images/yes.gif'" in row
    assert "action=no2&amp;pid=1><img src='../images/no.gif'" in row
    assert "products_details.aspx?categoryid=268&amp;typeid=302&amp;pid=1" in row
    assert "action=no1&amp;pid=2>" in page.text and "action=yes2&amp;pid=2>" in page.text
    assert 'onclick="SelectAll(this.checked)"' in page.text and "return CheckSelect(true,&#39;update&#39;);" in page.text
    assert re.findall(r'<option (?:selected="selected" )?value="(\d+)">', page.text)[:3] == ["268", "301", "303"]


def test_list_filters(site):
    categories(site)
    accessory(site, 1, "蓝牙耳机", 302, proisnew2=1)
    accessory(site, 2, "有线耳机", 301, procode="EAR-9")
    accessory(site, 3, "电池", 303, proisnew4=1)
    b = site.login()
    page = b.get("product/prosory.aspx")
    search = lambda **f: ids(b.submit(page, dict(dict(typeid="268", ishot="0", keyname=""), **f), click="ImageButton1"))
    assert search() == [1, 2, 3]
    assert search(typeid="301") == [1, 2] and search(typeid="303") == [3]
    assert search(ishot="2") == [1] and search(ishot="4") == [3] and search(ishot="1") == []
    assert search(keyname="耳机") == [1, 2] and search(keyname="ear-9") == [2]
    assert search(typeid="301", keyname="电池") == []
    srt = b.submit(page, {"keyname": "耳机", "__EVENTTARGET": "GridView1", "__EVENTARGUMENT": "Sort$proname"})
    assert ids(srt) == [2, 1]  # 点表头按名称排，条件不变


def test_pager(site):
    for i in range(1, 24):
        accessory(site, i, "配件%d" % i)
    b = site.login()
    page = b.get("product/prosory.aspx")
    assert ids(page) == list(range(1, 11)) and "共 3页" in page.text
    page = b.submit(page, {"__EVENTTARGET": "btnNext", "__EVENTARGUMENT": ""})
    assert ids(page) == list(range(11, 21)) and "当前第 2页" in page.text
    page = b.submit(page, {"__EVENTTARGET": "btnLast", "__EVENTARGUMENT": ""})
    assert ids(page) == [21, 22, 23]
    page = b.submit(page, {"__EVENTTARGET": "btnPrev", "__EVENTARGUMENT": ""})
    assert ids(page) == list(range(11, 21))
    page = b.submit(page, {"__EVENTTARGET": "ddlCurrentPage", "__EVENTARGUMENT": "", "ddlCurrentPage": "1"})
    assert ids(page) == list(range(1, 11)) and "当前第 1页" in page.text


def test_toggles_and_delete(site):
    accessory(site, 1, "耳机", proisshow=1, proisnew1=0)
    b = site.login()
    flags = lambda: site.db("select proisshow, proisnew1, visible from DB_Shoppro")[0]
    for action, expected in (("yes1", (0, 0, 1)), ("no2", (0, 1, 1)), ("no1", (1, 1, 1)), ("yes2", (1, 0, 1))):
        r = b.get("product/prosory.aspx?action=%s&pid=1" % action)
        assert site.alerts(r) == ["更新成功！"] and flags() == expected
    r = b.get("product/prosory.aspx?action=del&pid=1")
    assert flags() == (1, 0, 0) and ids(b.follow(r)) == []


def test_copy_carries_fields_and_member_prices(site):
    accessory(site, 1, "耳机", 301, proprice1=100, proprice3=120, iscuxao=1, procontent="<p>x</p>", proisnew2=1, proorder=4)
    accessory(site, 2, "电池")
    site.exec("insert into DB_Memberprice (rankid, productid, price) values (1, 1, 95), (2, 1, 88), (1, 2, 9)")
    b = site.login()
    r = b.get("product/prosory.aspx?action=copy&pid=1")
    assert site.alerts(r) == ["复制成功！"]
    cols = "proname, procode, typeid, proprice1, proprice3, iscuxao, procontent, proisnew2, proorder, protype, visible"
    assert site.db("select %s from DB_Shoppro where proid=3" % cols) == site.db("select %s from DB_Shoppro where proid=1" % cols)
    assert site.db("select rankid, price from DB_Memberprice where productid=3 order by rankid") == [(1, 95), (2, 88)]
    assert ids(b.follow(r)) == [1, 2, 3]


def test_batch(site):
    for i in (1, 2, 3):
        accessory(site, i, "配件%d" % i, proorder=0)
    b = site.login()
    page = b.get("product/prosory.aspx")
    row = lambda n, field: "GridView1$ctl%02d$%s" % (n + 1, field)
    # 0 保存排序：不是数字的排序框不动
    r = b.submit(page, {row(1, "CheckBox1"): "on", row(1, "TextBox1"): "7", row(2, "CheckBox1"): "on", row(2, "TextBox1"): "abc",
                        row(3, "TextBox1"): "9", "selectid": "0"}, click="ImageButton2")
    assert site.alerts(r) == ["更新成功!"]
    assert site.db("select proorder from DB_Shoppro order by proid") == [(7,), (0,), (0,)]
    for sel, col, value in (("3", "proisshow", 0), ("2", "proisshow", 1), ("4", "proisnew1", 1), ("5", "proisnew1", 0),
                            ("6", "proisnew2", 1), ("7", "proisnew2", 0), ("8", "proisnew3", 1), ("9", "proisnew3", 0),
                            ("10", "proisnew4", 1), ("11", "proisnew4", 0)):
        b.submit(b.get("product/prosory.aspx"), {row(2, "CheckBox1"): "on", "selectid": sel}, click="ImageButton2")
        other = 1 if col == "proisshow" else 0
        assert site.db("select %s from DB_Shoppro order by proid" % col) == [(other,), (value,), (other,)]
    b.submit(b.get("product/prosory.aspx"), {row(1, "CheckBox1"): "on", row(3, "CheckBox1"): "on", "selectid": "1"}, click="ImageButton2")
    assert site.db("select proid from DB_Shoppro where visible=1") == [(2,)]
