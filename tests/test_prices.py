"""Percentage prices (goodsprice.aspx) and price adjustment (goodsprice1.aspx)."""
import json, re, subprocess


def products(site):
    # 1 in 商品 (267), 2 in its sub-category 300, 3 in 配件 (268), 4 hidden; member prices for ranks 1 and 2
    site.exec("insert into DB_Productclass (classid, parentid, classname) values (300, 267, '手机')")
    for pid, typeid, visible in ((1, 267, 1), (2, 300, 1), (3, 268, 1), (4, 267, 0)):
        site.exec("insert into DB_Shoppro (proid, proname, typeid, visible, proprice5, proprice3, proprice1, price1, price2)"
                  " values (?, ?, ?, ?, 100, 120, 110, 20, 10)", pid, "商品%d" % pid, typeid, visible)
        for rank, price in ((1, 105), (2, 95)):
            site.exec("insert into DB_Memberprice (rankid, productid, price, price1) values (?, ?, ?, ?)", rank, pid, price, price - 100)


def run_script(page, call, value):
    """Runs the page's own <script> in node with a stand-in document; returns [result, alerts]."""
    script = re.search(r"<script type=\"text/javascript\">(.*?)</script>", page.text, re.S).group(1)
    js = ("var alerts=[];function alert(m){alerts.push(m)}var document={getElementById:function(){return {value:%s}}};"
          "%s;console.log(JSON.stringify([%s,alerts]))") % (json.dumps(value), script, call)
    return json.loads(subprocess.run(["node", "-e", js], capture_output=True, text=True, check=True).stdout)


def test_percentage_prices_list_and_save(site):
    products(site)
    b = site.login()
    page = b.submit(b.get("product/goodsprice.aspx"), {"typeid": "267"}, click="ImageButton2")
    text = page.text
    assert "商品1" in text and "商品2" in text and "商品3" not in text and "商品4" not in text
    assert "name='proprice3_1' value='20'" in text and "proprice3value_1>120<" in text
    assert "name='price1_1' onkeyup='pricenum(proprice5_1,this,pricevalue1_1)' value='5'" in text
    assert "pricevalue1_1>105<" in text and "pricevalue2_1>95<" in text
    assert run_script(page, "(function(){var s={};pricenum({value:'100'},{value:'15'},s);return s.innerHTML})()", "") == [115, []]
    r = b.submit(page, {"proname": "1", "proprice5_1": "200", "proprice3_1": "50", "proprice1_1": "30",
                        "price1_1": "5", "price2_1": "-10"}, click="ImageButton1")
    assert site.alerts(r) == ["修改成功！"]
    assert site.db("select proprice5, proprice3, proprice1, price1, price2 from DB_Shoppro where proid in (1, 2) order by proid") == \
        [(200, 300, 260, 50, 30), (100, 120, 110, 20, 10)]
    assert site.db("select rankid, price, price1 from DB_Memberprice where productid=1 order by rankid") == [(1, 210, 5), (2, 180, -10)]
    assert site.db("select price from DB_Memberprice where productid=2 order by rankid") == [(105,), (95,)]
    page = b.submit(b.get("product/goodsprice.aspx"), {"typeid": "267"}, click="ImageButton2")
    r = b.submit(page, {"proname": "2", "proprice5_2": "79.5"}, click="ImageButton1")  # 进货价带小数
    assert site.alerts(r) == ["修改成功！"]
    assert site.db("select proprice5, proprice3, proprice1 from DB_Shoppro where proid=2") == [(79.5, 95, 87)]
    assert site.db("select price from DB_Memberprice where productid=2 order by rankid") == [(83,), (76,)]


def test_percentage_prices_all_categories_and_nothing_ticked(site):
    products(site)
    b = site.login()
    page = b.submit(b.get("product/goodsprice.aspx"), click="ImageButton2")
    assert all("商品%d" % i in page.text for i in (1, 2, 3)) and "商品4" not in page.text
    assert site.alerts(b.submit(page, click="ImageButton1")) == ["请选择产品！"]
    assert site.db("select count(*) from DB_Shoppro where proprice3=120") == [(4,)]


def adjust(site, typeid, which, updown, percent):
    b = site.login()
    page = b.get("product/goodsprice1.aspx")
    return b.submit(page, {"typeid": typeid, "selectList1": which, "selectList2": updown, "price": percent}, click="ImageButton1")


def test_adjust_market_price_up_for_all(site):
    products(site)
    assert site.alerts(adjust(site, "0", "-1", "0", "10")) == ["修改成功"]
    assert site.db("select proid, proprice3, proprice1 from DB_Shoppro order by proid") == \
        [(1, 132, 110), (2, 132, 110), (3, 132, 110), (4, 120, 110)]


def test_adjust_shop_price_down_in_category_and_subcategories(site):
    products(site)
    assert site.alerts(adjust(site, "267", "0", "1", "20")) == ["修改成功"]
    assert site.db("select proid, proprice1, proprice3 from DB_Shoppro order by proid") == \
        [(1, 88, 120), (2, 88, 120), (3, 110, 120), (4, 110, 120)]


def test_adjust_member_rank_price(site):
    products(site)
    b = site.login()
    page = b.get("product/goodsprice1.aspx")
    assert '<option value="2">VIP会员</option>' in page.text
    assert site.alerts(b.submit(page, {"typeid": "268", "selectList1": "2", "price": "10"}, click="ImageButton1")) == ["修改成功"]
    assert site.db("select productid, rankid, price from DB_Memberprice where productid in (1, 3) order by productid, rankid") == \
        [(1, 1, 105), (1, 2, 95), (3, 1, 105), (3, 2, 104.5)]


def test_adjust_checkfrm_refuses_empty_or_non_number(site):
    page = site.login().get("product/goodsprice1.aspx")
    assert 'onclick="return CheckFrm()"' in page.text
    assert run_script(page, "CheckFrm()", "") == [False, ["请填写数字百分比!"]]
    assert run_script(page, "CheckFrm()", "abc") == [False, ["请填写数字百分比!"]]
    assert run_script(page, "CheckFrm()", "-5.5") == [True, []]
