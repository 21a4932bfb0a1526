"""Brands: the list (brand.aspx) and add / edit (brand_add.aspx)."""
from conftest import Form

GIF = b"GIF89a\x01\x00\x01\x00\x80\x00\x00\x00\x00\x00\xff\xff\xff!\xf9\x04\x01\x00\x00\x00\x00,\x00\x00\x00\x00\x01\x00\x01\x00\x00\x02\x02D\x01\x00;"


def brands(site, n, start=1):
    for i in range(start, start + n):
        site.exec("insert into DB_Pinpai (pinpaiid, pinpainame, pinpaiorder, visible) values (?, ?, ?, ?)", i, "牌%d" % i, i, i % 2)


def test_add_brand_with_logo_then_edit(site):
    b = site.login()
    page = b.submit(b.get("product/brand_add.aspx"), {}, click="Button1", files={"file1": ("l.gif", GIF, "image/gif")})
    assert site.alerts(page)[0] == "上传成功!"
    logo = dict(Form(page.text).fields)["pinpailogo"]
    assert (site.root / "uploadfile" / "product" / logo).exists()
    r = b.submit(page, {"pinpainame": "华为", "pinpaiurl": "http://hw.cn", "pinpaiorder": "3",
                        "pinpaicontent": "第一行\r\n第二行"}, click="ImageButton1")
    assert site.alerts(r) == ["商品品牌添加成功"]
    assert "华为" in b.follow(r).text
    (pid, name, url, lg, content, order, visible, lang), = site.db("select * from DB_Pinpai")
    assert (name, url, lg, order, visible, lang) == ("华为", "http://hw.cn", logo, 3, 1, 1)
    # 修改：原值回到表单，描述的换行保留
    page = b.get("product/brand_add.aspx?pid=%d" % pid)
    fields = dict(Form(page.text).fields)
    assert fields["pinpainame"] == "华为" and fields["pinpailogo"] == logo and fields["pinpaiorder"] == "3"
    assert fields["pinpaicontent"].strip("\r\n") == content
    page = b.submit(page, {}, click="Button1")  # 没选文件：提示，原标志不丢
    assert site.alerts(page)[0] == "请选择要上传的文件!" and dict(Form(page.text).fields)["pinpailogo"] == logo
    # 浏览器去掉 textarea 开头的换行，表单解析器不去，这里按浏览器提交
    r = b.submit(page, {"pinpainame": "华为2", "CheckBox1": None, "pinpaicontent": content}, click="ImageButton1")
    assert site.alerts(r) == ["商品品牌修改成功"]
    assert site.db("select pinpainame, pinpaiorder, visible, pinpailogo, pinpaicontent from DB_Pinpai") == [("华为2", 3, 0, logo, content)]


def test_non_number_pid_does_no_harm(site):
    brands(site, 2)
    b = site.login()
    page = b.get("product/brand_add.aspx")
    form = Form(page.text)
    data = dict(form.fields, pinpainame="x", **{"ImageButton1.x": "1", "ImageButton1.y": "1"})
    r = b.post("product/brand_add.aspx?pid=1%20or%201=1", data=data)
    assert site.alerts(r) == ["商品品牌修改成功"]
    assert site.db("select pinpainame from DB_Pinpai order by pinpaiid") == [("牌1",), ("牌2",)]


def test_list_toggle_and_delete_by_link(site):
    brands(site, 3)
    b = site.login()
    text = b.get("product/brand.aspx").text
    assert "brand.aspx?action=yes&amp;pinpaiid=1" in text and "brand.aspx?action=no&amp;pinpaiid=2" in text
    assert "brand_add.aspx?pid=3" in text and "<td>3</td>" not in text  # 编号列隐藏
    b.get("product/brand.aspx?action=yes&pinpaiid=1")
    b.get("product/brand.aspx?action=no&pinpaiid=2")
    r = b.get("product/brand.aspx?action=del&pinpaiid=3")
    assert "window.location.href='brand.aspx'" in r.text
    assert site.db("select pinpaiid, visible from DB_Pinpai order by pinpaiid") == [(1, 0), (2, 1)]
    b.get("product/brand.aspx?action=del&pinpaiid=1%20or%201=1")
    assert len(site.db("select * from DB_Pinpai")) == 2


def test_list_order_and_delete_ticked(site):
    brands(site, 3)
    b = site.login()
    page = b.get("product/brand.aspx")
    assert "SelectAll(this.checked)" in page.text and "CheckSelect(true,&#39;update&#39;)" in page.text
    row = "GridView1$ctl%02d$"
    r = b.submit(page, {row % 2 + "CheckBox1": "on", row % 2 + "TextBox1": "9",
                        row % 3 + "CheckBox1": "on", row % 3 + "TextBox1": "abc",
                        row % 4 + "TextBox1": "7"}, click="ImageButton2")
    assert site.alerts(r) == ["排序必须是数字!"] and site.db("select pinpaiorder from DB_Pinpai where pinpaiid=1") == [(1,)]
    r = b.submit(page, {row % 2 + "CheckBox1": "on", row % 2 + "TextBox1": "9", row % 3 + "TextBox1": "abc",
                        row % 4 + "TextBox1": "7"}, click="ImageButton2")
    assert site.alerts(r) == ["更新成功!"]
    assert site.db("select pinpaiorder from DB_Pinpai order by pinpaiid") == [(9,), (2,), (3,)]
    page = b.get("product/brand.aspx")
    b.submit(page, {row % 2 + "CheckBox1": "on", row % 4 + "CheckBox1": "on"}, click="ImageButton1")
    assert site.db("select pinpaiid from DB_Pinpai") == [(2,)]


def test_list_pages(site):
    brands(site, 45)
    b = site.login()
    page = b.get("product/brand.aspx")
    assert "共 3页" in page.text and "总计 45个记录" in page.text and ">牌20<" in page.text and ">牌21<" not in page.text
    page = b.submit(page, {"__EVENTTARGET": "btnNext", "__EVENTARGUMENT": ""})
    assert "当前第 2页" in page.text and ">牌21<" in page.text and ">牌20<" not in page.text
    page = b.submit(page, {"__EVENTTARGET": "btnLast", "__EVENTARGUMENT": ""})
    assert "当前第 3页" in page.text and ">牌45<" in page.text
    page = b.submit(page, {"__EVENTTARGET": "btnPrev", "__EVENTARGUMENT": ""})
    assert "当前第 2页" in page.text
    page = b.submit(page, {"__EVENTTARGET": "ddlCurrentPage", "__EVENTARGUMENT": "", "ddlCurrentPage": "1"})
    assert "当前第 1页" in page.text and ">牌1<" in page.text
    page = b.submit(page, {"__EVENTTARGET": "ddlCurrentPage", "__EVENTARGUMENT": "", "ddlCurrentPage": "3"})
    assert "当前第 3页" in page.text
    page = b.submit(page, {"__EVENTTARGET": "btnFirst", "__EVENTARGUMENT": ""})
    assert "当前第 1页" in page.text
    page = b.submit(b.get("product/brand.aspx"), {"__EVENTTARGET": "GridView1", "__EVENTARGUMENT": "Sort$pinpainame"})  # 点表头按名称排
    assert ">牌27<" in page.text and ">牌28<" not in page.text and ">牌3<" not in page.text
