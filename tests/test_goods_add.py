"""Product editor, basic info (goods_add.aspx): add, edit, specs, member prices, pictures."""
import base64, re
import pytest

JPG = base64.b64decode("/9j/4AAQSkZJRgABAQAAAQABAAD/2wBDAAgGBgcGBQgHBwcJCQgKDBQNDAsLDBkSEw8UHRofHh0aHBwgJC4nICIsIxwcKDcpLDAxNDQ0Hyc5PTgyPC4zNDL/2wBDAQkJCQwLDBgNDRgyIRwhMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjL/wAARCAAUACgDASIAAhEBAxEB/8QAHwAAAQUBAQEBAQEAAAAAAAAAAAECAwQFBgcICQoL/8QAtRAAAgEDAwIEAwUFBAQAAAF9AQIDAAQRBRIhMUEGE1FhByJxFDKBkaEII0KxwRVS0fAkM2JyggkKFhcYGRolJicoKSo0NTY3ODk6Q0RFRkdISUpTVFVWV1hZWmNkZWZnaGlqc3R1dnd4eXqDhIWGh4iJipKTlJWWl5iZmqKjpKWmp6ipqrKztLW2t7i5usLDxMXGx8jJytLT1NXW19jZ2uHi4+Tl5ufo6erx8vP09fb3+Pn6/8QAHwEAAwEBAQEBAQEBAQAAAAAAAAECAwQFBgcICQoL/8QAtREAAgECBAQDBAcFBAQAAQJ3AAECAxEEBSExBhJBUQdhcRMiMoEIFEKRobHBCSMzUvAVYnLRChYkNOEl8RcYGRomJygpKjU2Nzg5OkNERUZHSElKU1RVVldYWVpjZGVmZ2hpanN0dXZ3eHl6goOEhYaHiImKkpOUlZaXmJmaoqOkpaanqKmqsrO0tba3uLm6wsPExcbHyMnK0tPU1dbX2Nna4uPk5ebn6Onq8vP09fb3+Pn6/9oADAMBAAIRAxEAPwDi6KKK+ZP3EKKKKACiiigAooooAKKKKACiiigD/9k=")  # 40 x 20 red JPEG


def jpeg_size(data):
    i = data.index(b"\xff\xc0")  # SOF0: length(2) precision(1) height(2) width(2)
    return int.from_bytes(data[i + 7:i + 9], "big"), int.from_bytes(data[i + 5:i + 7], "big")


def value(page, name):
    m = re.search(r"<input[^>]*name=\"?%s\"?[^>]*>" % name, page.text)
    v = re.search(r"value=[\"']?([^\"' ]*)", m.group(0)) if m else None
    return v.group(1) if v else None


def add(b, **fields):
    r = b.get("product/goods_add.aspx")
    fields.setdefault("proname", "手机")
    return b.submit(r, dict({"text": ["", "", ""], "textprice": ["", "", ""], "promsg": ""}, **fields), click="ImageButton1")


def test_add_product_lands_on_its_page(site):
    site.exec("insert into DB_Productclass (classid, classname, parentid) values (300, '手机', 267)")
    site.exec("insert into DB_Pinpai (pinpaiid, pinpainame) values (5, '华为')")
    b = site.login()
    r = b.get("product/goods_add.aspx")
    r = b.submit(r, {}, click="Button2", files={"file2": ("s.gif", b"GIF89a", "image/gif")})
    small = value(r, "smallpic")
    assert site.alerts(r)[0] == "上传成功!" and (site.root / "uploadfile/product" / small).exists()
    r = b.submit(r, {}, click="Button2")  # 没选文件：提示，已传的图不丢
    assert site.alerts(r)[0] == "请选择要上传的文件!" and value(r, "smallpic") == small
    r = b.submit(r, {"CheckBox1": "on", "bigpic": "b.jpg"}, click="Button1")  # 也不生成缩略图
    assert site.alerts(r)[0] == "请选择要上传的文件!" and (value(r, "bigpic"), value(r, "smallpic")) == ("b.jpg", small)
    r = b.submit(r, {"proname": "手机", "procode": "", "typeid": "300", "propinpai": "5", "proprice5": "120", "proprice1": "100",
                     "proprice3": "70", "proscore1": "3", "proprice2_1": "-1", "proprice2_2": "80", "iscuxao": "on", "proprice4": "88",
                     "prodate1": "2024-01-01", "prodate2": "2024-02-01", "promsg": "新款", "text": ["红,白", "蓝", ""], "textprice": ["1", "2", ""]},
                 click="ImageButton1")
    assert site.alerts(r) == ["产品信息添加成功"] and "goods_add.aspx?pid=1'" in r.text
    assert site.db("select proname, procode, typeid, propinpai, proprice5, proprice1, proprice3, proscore1, iscuxao, proprice4, prodate1, "
                   "propic2, promsg, spe, proku1, visible from DB_Shoppro") == [
        ("手机", "SP00001", 300, 5, 120, 100, 70, 3, 1, 88, "2024-01-01", small, "新款", 1, 100, 1)]
    assert site.db("select rankid, price from DB_Memberprice where productid=1 order by rankid") == [(1, 95), (2, 80)]
    assert site.db("select spename, speprice from DB_Spe where proid=1") == [("红,白", 1), ("蓝", 2)]
    r = b.follow(r)
    assert value(r, "proname") == "手机" and value(r, "procode") == "SP00001" and value(r, "smallpic") == small
    assert value(r, "proprice2_1") == "95" and value(r, "proprice2_2") == "80" and value(r, "content_2") == "蓝"
    assert '<option selected="selected" value="300">' in r.text and '<option selected="selected" value="5">' in r.text
    assert re.search(r'<input[^>]*value="88"[^>]*name="proprice4"', r.text).group(0).count("disabled") == 0
    for tab in ("goods_add02", "goods_add03", "goods_add08", "goods_add04", "goods_add05", "goods_add06", "goods_add07"):
        assert 'href="%s.aspx?pid=1"' % tab in r.text


def test_auto_code_pads_the_new_id_and_a_given_code_is_kept(site):
    site.exec("update DB_Shop set shophou='AB'")
    site.exec("insert into DB_Shoppro (proid, proname) values (1233, 'x')")
    b = site.login()
    add(b)
    add(b, procode="MY-1")
    assert site.db("select proid, procode from DB_Shoppro where proid > 1233") == [(1234, "AB01234"), (1235, "MY-1")]


def test_edit_product_specs_and_member_prices(site):
    b = site.login()
    add(b, proprice1="100", iscuxao="on", proprice4="50", text=["红", "蓝", ""], textprice=["1", "2", ""])
    r = b.get("product/goods_add.aspx?pid=1")
    r = b.submit(r, {"proname": "手机二", "procode": "X9", "proprice1": "200", "proprice2_1": "-1", "proprice2_2": "150", "iscuxao": None,
                     "content_1": "绿", "price_1": "3", "text": ["黑", "", ""], "textprice": ["4", "", ""]}, click="ImageButton1")
    assert site.alerts(r) == ["产品信息修改成功"]
    assert site.db("select proname, procode, proprice1, iscuxao, proprice4 from DB_Shoppro") == [("手机二", "X9", 200, 0, 50)]
    assert site.db("select rankid, price from DB_Memberprice order by rankid") == [(1, 190), (2, 150)]
    assert site.db("select speid, spename, speprice from DB_Spe order by speid") == [(1, "绿", 3), (2, "蓝", 2), (3, "黑", 4)]
    r = b.follow(b.get("product/goods_add.aspx?sid=2&pid=1&action=del"))
    assert site.db("select spename from DB_Spe order by speid") == [("绿",), ("黑",)]
    assert "content_2" not in r.text and value(r, "content_3") == "黑"
    r = b.submit(r, click="Button2", files={"file2": ("s.gif", b"GIF89a", "image/gif")})  # 上传后规格仍在，保存不丢
    assert value(r, "content_1") == "绿" and value(r, "price_3") == "4"
    assert site.alerts(b.submit(r, click="ImageButton1"))[-1] == "产品信息修改成功"
    assert site.db("select spename, speprice from DB_Spe order by speid") == [("绿", 3), ("黑", 4)]
    b.submit(b.get("product/goods_add.aspx?pid=1"), {"content_1": "8' 绿"}, click="ImageButton1")  # 名字带单引号，再存一次不丢
    b.submit(b.get("product/goods_add.aspx?pid=1"), click="ImageButton1")
    assert site.db("select spename from DB_Spe order by speid") == [("8' 绿",), ("黑",)]


@pytest.mark.parametrize("width, height, expected", [(30, 10, (30, 10)), (30, 0, (30, 15)), (0, 0, (120, 120))])
def test_thumbnail_size_from_settings(site, width, height, expected):
    site.exec("update DB_Shop set shopwidth=?, shopheight=?", width, height)
    b = site.login()
    r = b.get("product/goods_add.aspx")
    r = b.submit(r, {"CheckBox1": "on"}, click="Button1", files={"file1": ("a.jpg", JPG, "image/jpeg")})
    big, small = value(r, "bigpic"), value(r, "smallpic")
    assert small == "small" + big and (site.root / "uploadfile/product" / big).read_bytes() == JPG
    assert jpeg_size((site.root / "uploadfile/product" / small).read_bytes()) == expected


def test_check_frm_refuses_an_empty_name(site):
    page = site.login().get("product/goods_add.aspx").text
    assert 'onclick="return CheckFrm();"' in page and 'onclick="handlePromote(iscuxao);"' in page and 'src="../js/admin.js"' in page
    body = re.search(r"(?s)function CheckFrm\(\) \{(.*?)\n\}", page).group(1)
    assert 'getElementById("proname").value == "") { alert("请输入商品名称!"); return false; }' in body
