"""Product trash (goods_trash.aspx), and the two pages that only open."""
import re

LINKED = [("DB_Shoppic", "proid"), ("DB_proshu", "proid"), ("DB_Memberprice", "productid"), ("DB_Proxian", "proid"),
          ("DB_Proxian", "proids"), ("DB_Propei", "proid"), ("DB_Propei", "proids"), ("DB_Pronew", "proid"),
          ("DB_wholesale", "proid"), ("DB_sale", "proid"), ("DB_Comment", "proid"), ("DB_topicpro", "proid")]


def seed(site):
    for pid, name, visible, lang in ((1, "旧手机", 0, 1), (2, "旧耳机", 0, 1), (3, "新手机", 1, 1), (4, "old", 0, 2)):
        site.exec("insert into DB_Shoppro (proid, proname, procode, typeid, visible, languages) values (?, ?, ?, 267, ?, ?)",
                  pid, name, "SP%d" % pid, visible, lang)
    for table, column in LINKED:
        for pid in (1, 2):
            site.exec("insert into %s (%s) values (?)" % (table, column), pid)


def linked(site, pid):
    return sum(site.db("select count(*) from %s where %s=?" % (t, c), pid)[0][0] for t, c in LINKED)


def test_trash_lists_hidden_products_and_searches(site):
    seed(site)
    b = site.login()
    page = b.get("product/goods_trash.aspx")
    assert "旧手机" in page.text and "旧耳机" in page.text and "新手机" not in page.text and "old" not in page.text
    assert "products_details.aspx?categoryid=267&amp;typeid=267&amp;pid=1" in page.text
    assert "action=edit&amp;pid=1" in page.text and "action=del&amp;pid=1" in page.text
    found = b.submit(page, {"keyword": "SP2"}, click="ImageButton1")
    assert "旧耳机" in found.text and "旧手机" not in found.text
    site.exec("insert into DB_Shoppro (proid, proname, visible) values (5, '旧一号', 0)")
    srt = b.submit(b.get("product/goods_trash.aspx"), {"__EVENTTARGET": "GridView1", "__EVENTARGUMENT": "Sort$proname"})  # 点表头按名称排
    assert srt.text.index("旧一号") < srt.text.index("旧手机") < srt.text.index("旧耳机")


def test_restore_one_and_ticked(site):
    seed(site)
    b = site.login()
    b.get("product/goods_trash.aspx?action=edit&pid=1")
    assert site.db("select proid from DB_Shoppro where visible=1") == [(1,), (3,)]
    page = b.submit(b.get("product/goods_trash.aspx"), {"GridView1$ctl02$CheckBox1": "on", "selectid": "1"}, click="ImageButton2")
    assert site.alerts(page) == ["更新成功!"]
    assert site.db("select proid from DB_Shoppro where visible=1") == [(1,), (2,), (3,)]
    assert linked(site, 1) == linked(site, 2) == 12


def test_delete_for_good_one_and_ticked(site):
    seed(site)
    b = site.login()
    b.get("product/goods_trash.aspx?action=del&pid=1")
    assert site.db("select proid from DB_Shoppro") == [(2,), (3,), (4,)]
    assert linked(site, 1) == 0 and linked(site, 2) == 12
    page = b.submit(b.get("product/goods_trash.aspx"), {"GridView1$ctl02$CheckBox1": "on", "selectid": "2"}, click="ImageButton2")
    assert site.alerts(page) == ["更新成功!"]
    assert site.db("select proid from DB_Shoppro") == [(3,), (4,)] and linked(site, 2) == 0


def test_ticked_with_no_action_chosen_changes_nothing(site):
    seed(site)
    b = site.login()
    b.submit(b.get("product/goods_trash.aspx"), {"GridView1$ctl02$CheckBox1": "on"}, click="ImageButton2")
    assert site.db("select count(*) from DB_Shoppro where visible=0") == [(3,)]


def test_tag_and_batch_add_pages_open(site):
    b = site.login()
    for path, title in (("product/tag/manage.aspx", "标签管理"), ("product/goods_batch_add.aspx", "批量添加商品")):
        page = b.get(path)
        assert page.status_code == 200 and title in page.text
