"""Product attributes: types (goods_type.aspx) and their values (goods_type_add.aspx)."""
import re


def test_add_and_rename_types(site):
    site.exec("insert into DB_Shuxintype (shuxinid, shuxiname, languages) values (1, '颜色', 1), (9, 'color', 2)")
    b = site.login()
    page = b.get("product/goods_type.aspx")
    assert 'name="content_1" value="颜色"' in page.text and "goods_type_add.aspx?sid=1" in page.text
    r = b.submit(page, {"content_1": "颜色1", "text": ["尺寸", "", "材质"]}, click="ImageButton1")
    assert site.alerts(r) == ["更新成功"]
    assert site.db("select shuxinid, shuxiname, languages from DB_Shuxintype order by shuxinid") == \
        [(1, "颜色1", 1), (9, "color", 2), (10, "尺寸", 1), (11, "材质", 1)]  # 别的语言的属性不动
    assert 'value="材质"' in b.follow(r).text


def test_delete_type_by_link(site):
    site.exec("insert into DB_Shuxintype (shuxinid, shuxiname) values (1, 'a'), (2, 'b')")
    b = site.login()
    href = re.search(r'href="(goods_type\.aspx\?sid=1&amp;action=del)"', b.get("product/goods_type.aspx").text).group(1)
    r = b.get("product/" + href.replace("&amp;", "&"))
    assert site.alerts(r) == ["删除成功"]
    assert site.db("select shuxinid from DB_Shuxintype") == [(2,)]
    # sid 不是数字：什么也不删
    b.get("product/goods_type.aspx?sid=2%20or%201=1&action=del")
    assert site.db("select shuxinid from DB_Shuxintype") == [(2,)]


def values(site):
    site.exec("insert into DB_Shuxintype (shuxinid, shuxiname) values (1, '颜色'), (2, '尺寸')")
    site.exec("insert into DB_Shuxinvalue (shuxinvalueid, shuxinid, shuxinname) values (1, 1, '红'), (2, 1, '蓝'), (3, 2, 'XL')")


def test_add_and_rename_values(site):
    values(site)
    b = site.login()
    page = b.get("product/goods_type_add.aspx?sid=1")
    assert 'name="content_1" value="红"' in page.text and 'value="XL"' not in page.text
    r = b.submit(page, {"content_2": "深蓝", "text": ["绿", "黑"]}, click="ImageButton1")
    assert site.alerts(r) == ["更新成功"]
    assert site.db("select shuxinvalueid, shuxinid, shuxinname from DB_Shuxinvalue order by shuxinvalueid") == \
        [(1, 1, "红"), (2, 1, "深蓝"), (3, 2, "XL"), (4, 1, "绿"), (5, 1, "黑")]
    assert 'value="黑"' in b.follow(r).text


def test_delete_value_stays_on_its_type(site):
    values(site)
    b = site.login()
    page = b.get("product/goods_type_add.aspx?sid=1")
    href = re.search(r'href="([^"]*shuxinvalueid=2[^"]*action=del)"', page.text).group(1)
    page = b.follow(b.get("product/" + href.replace("&amp;", "&")))
    assert page.url.endswith("goods_type_add.aspx?sid=1")
    assert 'value="红"' in page.text and 'value="蓝"' not in page.text
    assert site.db("select shuxinvalueid from DB_Shuxinvalue order by shuxinvalueid") == [(1,), (3,)]


def test_non_number_sid_does_no_harm(site):
    values(site)
    b = site.login()
    page = b.get("product/goods_type_add.aspx?sid=1%20or%201=1")
    assert page.status_code == 200 and "content_" not in page.text
    b.get("product/goods_type_add.aspx?sid=x&shuxinvalueid=1%20or%201=1&action=del")
    assert len(site.db("select * from DB_Shuxinvalue")) == 3
