"""Product comments: lists (comment_manage.aspx, comment_manage1.aspx) and detail / reply / approve."""
import re
import pytest


def seed(site, table):
    site.exec("insert into DB_Member (memberid, memberlogin) values (5, 'tom')")
    site.exec("insert into DB_Shoppro (proid, proname, typeid) values (7, '手机', 267)")
    site.exec("insert into %s (commentid, memberid, proid, title, content, score, ipadd, updatetime) "
              "values (1, 5, 7, '好', '很好用', 5, '1.2.3.4', '2024-01-01')" % table)
    site.exec("insert into %s (commentid, memberid, proid, content, states) values (2, 0, 7, '一般', 1)" % table)
    site.exec("insert into %s (commentid, proid, content, languages) values (3, 7, 'english', 2)" % table)


def rows(page):
    return [[re.sub(r"<[^>]+>", "", c) for c in re.findall(r"<td[^>]*>(.*?)</td>", r, re.S)]
            for r in re.findall(r"<tr[^>]*>(.*?)</tr>", page.text, re.S)[1:]]


@pytest.mark.parametrize("n", ["", "1"])
def test_comment_list_search_and_delete(site, n):
    seed(site, "DB_Comment" + n)
    b = site.login()
    page = b.get("product/comment_manage%s.aspx" % n)
    listed = rows(page)
    assert len(listed) == 2 and "english" not in page.text
    assert listed[0][1:7] == ["tom", "商品", "手机", "很好用", "2024-01-01", "未回复"]
    assert listed[1][1:7] == ["匿名用户", "商品", "手机", "一般", "&nbsp;", "已回复"]
    assert "products_details.aspx?categoryid=267&typeid=267&pid=7" in page.text
    srt = b.submit(page, {"__EVENTTARGET": "GridView1", "__EVENTARGUMENT": "Sort$updatetime"})  # 点表头按时间排，仍只列本语言的
    assert [r[4] for r in rows(srt)] == ["一般", "很好用"]
    found = b.submit(page, {"keyword": "一般"}, click="ImageButton2")
    assert "一般" in found.text and "很好用" not in found.text
    b.get("product/comment_manage%s.aspx?action=del&cid=2" % n)
    assert site.db("select commentid from DB_Comment%s" % n) == [(1,), (3,)]
    page = b.get("product/comment_manage%s.aspx" % n)
    page = b.submit(page, {"GridView1$ctl02$CheckBox1": "on"}, click="ImageButton1")
    assert "comment_manage%s.aspx" % n in page.text
    assert site.db("select commentid from DB_Comment%s" % n) == [(3,)]


@pytest.mark.parametrize("n", ["", "1"])
def test_comment_detail_and_reply(site, n):
    seed(site, "DB_Comment" + n)
    b = site.login()
    page = b.get("product/comment_manage_add%s.aspx?cid=1" % n)
    for text in ("tom", ">手机</a>", "2024-01-01", "很好用", "1.2.3.4"):
        assert text in page.text
    if not n:
        assert '<span id="title">好</span>' in page.text and '<span id="score">5</span>' in page.text
    page = b.follow(b.submit(page, {"replays": "感谢'支持"}, click="Button2"))
    assert "感谢'支持</textarea>" in page.text.replace("&#39;", "'")
    [(states, reply, when)] = site.db("select states, replay, replaytime from DB_Comment%s where commentid=1" % n)
    assert (states, reply) == (1, "感谢'支持") and when
    assert "匿名用户" in b.get("product/comment_manage_add%s.aspx?cid=2" % n).text


def test_approve_shown_by_setting(site):
    seed(site, "DB_Comment")
    b = site.login()
    page = b.get("product/comment_manage_add.aspx?cid=1")
    assert 'name="Button1"' in page.text
    b.submit(page, {}, click="Button1")
    assert site.db("select visible from DB_Comment where commentid=1") == [(1,)]
    site.exec("update DB_Shop set shopproping = '0'")
    assert 'name="Button1"' not in b.get("product/comment_manage_add.aspx?cid=1").text
