"""Coupon cards: list (card.aspx) and add / edit (card_add.aspx)."""
import re


def rows(page):
    return [[re.sub(r"<[^>]+>", "", c) for c in re.findall(r"<td[^>]*>(.*?)</td>", r, re.S)]
            for r in re.findall(r"<tr[^>]*>(.*?)</tr>", page.text, re.S)[1:]]


def test_card_list_shows_kinds_states_members_and_pages(site):
    site.exec("insert into DB_Member (memberid, memberlogin) values (5, 'tom')")
    cards = [("C1", 0, 50, 0, 0), ("C2", 1, 85, 1, 5), ("C3", 0, 20, 2, 0), ("C4", 0, 10, 1, 9)]
    cards += [("D%02d" % i, 0, 1, 0, 0) for i in range(8)]
    for code, kind, price, state, member in cards:
        site.exec("insert into DB_Card (cardcode, types, cardprice, cards2, memberid) values (?, ?, ?, ?, ?)",
                  code, kind, price, state, member)
    b = site.login()
    page = b.get("product/card.aspx")
    assert [r[1:7] for r in rows(page)[:4]] == [["C1", "享受现金减免", "￥50", "0", "未使用", ""],
                                               ["C2", "享受价格折扣", "打8.5折", "0", "已使用", "tom"],
                                               ["C3", "享受现金减免", "￥20", "0", "已失效", ""],
                                               ["C4", "享受现金减免", "￥10", "0", "已使用", "匿名用户"]]
    assert "card_add.aspx?cid=1" in page.text and "card.aspx?action=del&amp;cid=1" in page.text
    assert "总计 12个记录" in page.text and "D07" not in page.text
    nxt = b.submit(page, {"__EVENTTARGET": "btnNext", "__EVENTARGUMENT": ""})
    assert "当前第 2页" in nxt.text and [r[1] for r in rows(nxt)] == ["D06", "D07"]
    back = b.submit(nxt, {"__EVENTTARGET": "ddlCurrentPage", "__EVENTARGUMENT": "", "ddlCurrentPage": "1"})
    assert "当前第 1页" in back.text and rows(back)[0][1] == "C1"
    site.exec("update DB_Card set cardcode = 'Z1' where cardcode = 'C1'")
    srt = b.submit(b.get("product/card.aspx"), {"__EVENTTARGET": "GridView1", "__EVENTARGUMENT": "Sort$cardcode"})  # 点表头按卡号排
    assert rows(srt)[0][1] == "C2" and "Z1" not in srt.text


def test_delete_card_by_link(site):
    site.exec("insert into DB_Card (cardid, cardcode) values (1, 'A'), (2, 'B')")
    page = site.login().get("product/card.aspx?action=del&cid=1")
    assert "window.location.href='card.aspx'" in page.text
    assert site.db("select cardid from DB_Card") == [(2,)]


def test_add_one_card(site):
    b = site.login()
    page = b.submit(b.get("product/card_add.aspx"), {"cardcode": "A1", "cardpas": "p'1", "cardprice": "30",
                    "types": "0", "cardsa1": "100", "company": "本店", "endtime": "2027-06-30"}, click="ImageButton1")
    assert site.alerts(page) == ["优惠卡添加成功"]
    assert site.db("select cardcode, cardpas, cardprice, cards1, company, types, endtime from DB_Card") == [
        ("A1", "p'1", 30.0, 100, "本店", 0, "2027-06-30")]


def test_add_many_cards_one_per_line(site):
    b = site.login()
    page = b.submit(b.get("product/card_add.aspx"), {"cardway": "Radio2", "cardcode": "ignored",
                    "cardcodes": "B1|x1\r\nB2|x2\r\n\r\nB3", "cardprice": "90", "types": "1"}, click="ImageButton1")
    assert site.alerts(page) == ["优惠卡添加成功"]
    assert site.db("select cardcode, cardpas, cardprice, types from DB_Card order by cardid") == [
        ("B1", "x1", 90.0, 1), ("B2", "x2", 90.0, 1), ("B3", "", 90.0, 1)]


def test_edit_card(site):
    site.exec("insert into DB_Card (cardid, cardcode, cardpas, cardprice, cards1, company, types) "
              "values (3, 'E1', 'pw', 40, 5, '甲', 0)")
    b = site.login()
    page = b.get("product/card_add.aspx?cid=3")
    assert 'value="E1"' in page.text and 'value="40"' in page.text and 'value="甲"' in page.text
    page = b.submit(page, {"cardcode": "E2", "cardprice": "75", "types": "1", "endtime": "2027-12-31"}, click="ImageButton1")
    assert site.alerts(page) == ["信息修改成功"]
    assert site.db("select cardid, cardcode, cardpas, cardprice, cards1, company, types, endtime from DB_Card") == [
        (3, "E2", "pw", 75.0, 5, "甲", 1, "2027-12-31")]
    assert 'value="2027-12-31"' in b.get("product/card_add.aspx?cid=3").text


def test_non_number_value_is_refused(site):
    b = site.login()
    for field in ({"cardprice": "abc"}, {"cardsa1": "x"}):
        page = b.submit(b.get("product/card_add.aspx"), dict(field, cardcode="Z"), click="ImageButton1")
        assert site.alerts(page) == ["输入有误"]
    assert site.db("select count(*) from DB_Card") == [(0,)]
