"""Batch select (goods_batch_select.aspx) and the two batch editors (goods_batch_select_add.aspx, _add02.aspx)."""
import re
from test_prices import run_script


def products(site):
    site.exec("insert into DB_Pinpai (pinpaiid, pinpainame) values (1, '华为'), (2, '小米')")
    for pid, typeid, brand in ((1, 267, 1), (2, 267, 2), (3, 267, 1), (4, 268, 1)):
        site.exec("insert into DB_Shoppro (proid, proname, procode, typeid, propinpai, proprice5, proprice1, proku1)"
                  " values (?, ?, ?, ?, ?, 100, 110, 10)", pid, "商品%d" % pid, "SP00%d" % pid, typeid, brand)
        for rank in (1, 2):
            site.exec("insert into DB_Memberprice (rankid, productid, price) values (?, ?, 100)", rank, pid)


def options(page, name):
    box = re.search(r'<select[^>]*name="%s".*?</select>' % name, page.text, re.S).group(0)
    return re.findall(r'<option[^>]*value="(\d+)"', box)


def test_batch_select_from_lists(site):
    products(site)
    b = site.login()
    page = b.submit(b.get("product/goods_batch_select.aspx"), {"typeid": "267", "propinpai": "1", "lbLeft": None}, click="ImageButton2")
    assert options(page, "lbLeft") == ["1", "3"]
    page = b.submit(page, {"typeid": "0", "propinpai": "0", "lbLeft": None}, click="ImageButton2")
    assert options(page, "lbLeft") == ["1", "3", "2", "4"]
    page = b.submit(page, {"lbLeft": ["1", "3"], "lbRight": None}, click="btnToRight")
    assert options(page, "lbRight") == ["1", "3"]
    # 选中的每一个各用自己的编号；已在右边的跳过，其余照样加上
    page = b.submit(page, {"lbLeft": ["3", "2"], "lbRight": None}, click="btnToRight")
    assert options(page, "lbRight") == ["1", "3", "2"]
    page = b.submit(page, {"lbLeft": ["3"], "lbRight": None}, click="btnToAllRight")
    assert options(page, "lbRight") == ["1", "3", "2", "4"]
    page = b.submit(page, {"lbLeft": None, "lbRight": ["2", "4"]}, click="btnToLeft")
    assert options(page, "lbRight") == ["1", "3"]
    assert options(b.submit(page, {"lbLeft": None, "lbRight": None}, click="btnToAllLeft"), "lbRight") == []
    r = b.submit(page, {"lbLeft": None, "lbRight": None}, click="ImageButton1")
    assert "window.location.href='goods_batch_select_add.aspx?pid=0,1,3'" in r.text


def test_batch_select_pasted_codes(site):
    products(site)
    b = site.login()
    page = b.get("product/goods_batch_select.aspx")
    r = b.submit(page, {"selecttype": "Radio2", "edittype": "Radio4", "cardcodes": "SP002\r\nSP004\r\nnone'x"}, click="ImageButton1")
    assert "window.location.href='goods_batch_select_add02.aspx?pid=0,2,4'" in r.text


def test_batch_edit_individual(site):
    products(site)
    b = site.login()
    page = b.get("product/goods_batch_select_add.aspx?pid=0,1,2")
    assert "商品1" in page.text and "商品2" in page.text and "商品3" not in page.text
    assert "name='proprice2_1_2' runat='server' size='2'" in page.text and "<option value='1' selected>华为" in page.text
    assert page.text.count("<tr><td>商品") == 2  # 每个商品一行
    r = b.submit(page, {"proprice5_1": "80", "proprice1_1": "99.5", "proprice2_1_1": "90", "proprice2_1_2": "85",
                        "proscore1_1": "3", "proscore2_1": "4", "proku1_1": "7", "propinpai_1": "2",
                        "proprice5_2": "abc", "proprice1_2": "1"}, click="ImageButton2")
    assert site.alerts(r) == ["商品编号2的价格、积分或库存不是数字，未能全部保存！"]
    assert site.db("select proid, proprice5, proprice1, proscore1, proscore2, proku1, propinpai from DB_Shoppro where proid<3 order by proid") == \
        [(1, 80, 99.5, 3, 4, 7, 2), (2, 100, 110, 0, 0, 10, 2)]
    assert site.db("select productid, price from DB_Memberprice where productid<3 order by productid, rankid") == \
        [(1, 90), (1, 85), (2, 100), (2, 100)]
    r = b.submit(page, {"proprice5_2": "95", "proprice2_2_1": ""}, click="ImageButton2")
    assert site.alerts(r) == ["商品编号2的价格、积分或库存不是数字，未能全部保存！"]
    r = b.submit(page, {"proprice5_2": "95"}, click="ImageButton2")
    assert site.alerts(r) == ["更新成功！"] and "goods_batch_select.aspx" in r.text
    assert site.db("select proprice5 from DB_Shoppro where proid=2") == [(95,)]


def test_batch_edit_uniform(site):
    products(site)
    b = site.login()
    page = b.get("product/goods_batch_select_add02.aspx?pid=0,1,3")
    assert "商品1,商品3," in page.text and "商品2" not in page.text
    assert 'onclick="return clicks()"' in page.text
    assert run_script(page, "(function(){confirm=function(){return false};return clicks()})()", "") == [False, []]
    r = b.submit(page, {"proprice3": "150", "proprice1": "120", "proprice2_1": "115", "proprice2_2": "112",
                        "proscore1": "5", "proscore2": "6", "proku1": "9", "propinpai": "2"}, click="ImageButton2")
    assert site.alerts(r) == ["更新成功！"]
    assert site.db("select proid, proprice3, proprice1, proscore1, proscore2, proku1, propinpai from DB_Shoppro order by proid") == \
        [(1, 150, 120, 5, 6, 9, 2), (2, 0, 110, 0, 0, 10, 2), (3, 150, 120, 5, 6, 9, 2), (4, 0, 110, 0, 0, 10, 1)]
    assert site.db("select productid, rankid, price from DB_Memberprice where productid in (1, 2) order by productid, rankid") == \
        [(1, 1, 115), (1, 2, 112), (2, 1, 100), (2, 2, 100)]
