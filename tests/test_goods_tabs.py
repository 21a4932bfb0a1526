"""Product editor tabs: description (goods_add02), other info (03), parameters (08), album (04)."""
import base64, re

JPG = base64.b64decode("/9j/4AAQSkZJRgABAQAAAQABAAD/2wBDAAgGBgcGBQgHBwcJCQgKDBQNDAsLDBkSEw8UHRofHh0aHBwgJC4nICIsIxwcKDcpLDAxNDQ0Hyc5PTgyPC4zNDL/2wBDAQkJCQwLDBgNDRgyIRwhMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjL/wAARCAAUACgDASIAAhEBAxEB/8QAHwAAAQUBAQEBAQEAAAAAAAAAAAECAwQFBgcICQoL/8QAtRAAAgEDAwIEAwUFBAQAAAF9AQIDAAQRBRIhMUEGE1FhByJxFDKBkaEII0KxwRVS0fAkM2JyggkKFhcYGRolJicoKSo0NTY3ODk6Q0RFRkdISUpTVFVWV1hZWmNkZWZnaGlqc3R1dnd4eXqDhIWGh4iJipKTlJWWl5iZmqKjpKWmp6ipqrKztLW2t7i5usLDxMXGx8jJytLT1NXW19jZ2uHi4+Tl5ufo6erx8vP09fb3+Pn6/8QAHwEAAwEBAQEBAQEBAQAAAAAAAAECAwQFBgcICQoL/8QAtREAAgECBAQDBAcFBAQAAQJ3AAECAxEEBSExBhJBUQdhcRMiMoEIFEKRobHBCSMzUvAVYnLRChYkNOEl8RcYGRomJygpKjU2Nzg5OkNERUZHSElKU1RVVldYWVpjZGVmZ2hpanN0dXZ3eHl6goOEhYaHiImKkpOUlZaXmJmaoqOkpaanqKmqsrO0tba3uLm6wsPExcbHyMnK0tPU1dbX2Nna4uPk5ebn6Onq8vP09fb3+Pn6/9oADAMBAAIRAxEAPwDi6KKK+ZP3EKKKKACiiigAooooAKKKKACiiigD/9k=")
NOFILE = ("", b"", "application/octet-stream")  # an empty file input, as a browser posts it


def product(site):
    site.exec("insert into DB_Shoppro (proid, proname) values (7, '手机')")
    return site.login()


def checked(page):
    return re.findall(r"<(?:input|option)[^>]*(?:checked|selected)[^>]*>", page.text)


def test_description_saved_and_shown(site):
    b = product(site)
    r = b.get("product/goods_add02.aspx?pid=7")
    assert 'onclick="return clicka();"' in r.text and 'href="goods_add04.aspx?pid=7"' in r.text
    r = b.submit(r, {"FCKeditor1": "<p>中文'介绍</p>", "FCKeditor2": "<p>English</p>"}, click="ImageButton1")
    assert site.alerts(r) == ["产品详细描述修改成功"]
    assert site.db("select procontent, procontenten from DB_Shoppro") == [("<p>中文'介绍</p>", "<p>English</p>")]
    r = b.follow(r)
    assert "&lt;p&gt;中文&#39;介绍&lt;/p&gt;</textarea>" in r.text and "&lt;p&gt;English&lt;/p&gt;</textarea>" in r.text


def test_other_info_saved_and_shown(site):
    b = product(site)
    r = b.get("product/goods_add03.aspx?pid=7")
    r = b.submit(r, {"proweight1": "1.5", "proweight2": "千克", "proku1": "9", "proku2": "2", "proisnew2": "on", "proisnew4": "on",
                     "CheckBox3": "on", "proisshow": None, "prokey": "手机,新款", "promark": "备注", "proorder": "4"}, click="ImageButton1")
    assert site.alerts(r) == ["产品其它信息修改成功"]
    assert site.db("select proweight1, proweight2, proku1, proku2, proisnew1, proisnew2, proisnew4, proisnews1, proisnews3, proisshow, proisp, "
                   "prokey, promark, proorder from DB_Shoppro") == [("1.5", "千克", 9, 2, 0, 1, 1, 0, 1, 0, 1, "手机,新款", "备注", 4)]
    r = b.follow(r)
    assert [re.search(r'(?:name|value)="([^"]*)"', c).group(1) for c in checked(r)] == ["千克", "proisnew2", "proisnew4", "CheckBox3", "proisp"]
    assert 'value="1.5"' in r.text and 'value="手机,新款"' in r.text and "备注</textarea>" in r.text


def test_parameters_groups_by_position_saved_and_shown(site):
    b = product(site)
    site.exec("insert into DB_Shuxintype (shuxinid, shuxiname, languages) values (11, '颜色', 1), (12, '英文', 2), (15, '尺寸', 1)")
    site.exec("insert into DB_Shuxinvalue (shuxinvalueid, shuxinid, shuxinname) values (21, 11, '红'), (22, 11, '蓝'), (25, 12, 'red'), "
              "(31, 15, '大'), (32, 15, '小')")
    r = b.get("product/goods_add08.aspx?pid=7")
    assert "red" not in r.text and r.text.count("name='parameter_1'") == 2 and r.text.count("name='parameter_2'") == 2
    r = b.submit(r, {"parameter_1": "22", "parameter_2": "31", "para_3": "2.5", "para_03": "双卡"}, click="ImageButton1")
    assert site.alerts(r) == ["更新成功"]
    assert site.db("select parameter_1, parameter_2, parameter_3, para_3, para_03 from DB_Shoppro") == [(22, 31, 0, 2.5, "双卡")]
    r = b.follow(r)
    assert "goods_add08.aspx" in r.url
    assert checked(r) == ["<input name='parameter_1' type='radio' value='22' checked />", "<input name='parameter_2' type='radio' value='31' checked />"]
    assert 'name="para_3" value="2.5"' in r.text and 'name="para_03" value="双卡"' in r.text


def test_album_upload_with_notes_edit_and_remove(site):
    b = product(site)
    r = b.get("product/goods_add04.aspx?pid=7")
    r = b.submit(r, {"text": ["正面,左", "", "侧面", ""]}, click="ImageButton1",
                 files=[("pic1", ("a.jpg", JPG, "image/jpeg")), ("pic2", NOFILE), ("pic3", ("b.GIF", b"GIF89a", "image/gif")), ("pic4", NOFILE)])
    assert site.alerts(r) == ["商品相册更新成功"]
    rows = site.db("select picid, picurl, content from DB_Shoppic where proid=7 order by picid")
    assert [(i, c) for i, _, c in rows] == [(1, "正面,左"), (2, "侧面")]  # 说明里的逗号不让说明错位
    files = [site.root / "uploadfile" / url.replace("\\", "/") for _, url, _ in rows]
    assert rows[0][1].startswith("PicBase\\pic001\\") and files[0].read_bytes() == JPG and files[1].suffix == ".GIF"
    r = b.follow(r)
    assert 'name="content_1" value="正面,左"' in r.text and rows[1][1] in r.text
    r = b.submit(r, {"content_1": "背面"}, click="ImageButton1")
    assert site.db("select content from DB_Shoppic order by picid") == [("背面",), ("侧面",)]
    r = b.follow(b.get("product/goods_add04.aspx?pid=7&picid=1&action=del"))
    assert site.db("select picid from DB_Shoppic") == [(2,)] and "content_1" not in r.text
    r = b.submit(r, {"text": ["顶面"]}, click="ImageButton1", files=[("pic1", NOFILE), ("pic2", ("c.jpg", JPG, "image/jpeg"))])
    assert site.db("select content from DB_Shoppic order by picid") == [("侧面",), ("",)]  # 说明比图片少也能存


def test_album_refuses_wrong_type_and_too_big_file(site):
    b = product(site)
    page, before = b.get("product/goods_add04.aspx?pid=7"), set((site.root / "uploadfile").rglob("*"))
    for name, data, message in (("a.png", JPG, "a.png---图片格式不对，只能是jpg或gif"), ("big.jpg", JPG + b"0" * (1024 * 1025), "big.jpg---不能大于1024k")):
        r = b.submit(page, {"text": ["好", "坏", "", ""]}, click="ImageButton1",
                     files=[("pic1", ("ok.jpg", JPG, "image/jpeg")), ("pic2", (name, data, "image/jpeg")), ("pic3", NOFILE), ("pic4", NOFILE)])
        assert r.text.startswith(message + "<br>") and "商品相册更新成功" not in r.text
    assert site.db("select * from DB_Shoppic") == [] and set((site.root / "uploadfile").rglob("*")) == before
