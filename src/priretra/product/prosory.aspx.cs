/*
 * Serves an admin product list that refuses requests without an Adminlogin session value, then
 * shows the current language's visible products with protype 1 in a paged, sortable GridView,
 * filtered by the ishot flag, the typeid category and a keyword. Links built in
 * GridView1_RowDataBound come back as pid and action in the query string, and Bind turns them into
 * a single update or a product copy before redirecting to prosory.aspx. The search button, pager
 * links, page dropdown and sorting all rebuild the grid through GridViewBind, which reads the
 * filter controls afresh each time. ImageButton2 applies the operation picked in selectid to each
 * checked row of the current page.
 */
#pragma warning disable 1591

/// <summary>
/// priretra_product_prosory 的程序集
/// </summary>
public class priretra_product_prosory : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    
    /// <summary>
    /// Profile 属性。
    /// </summary>
    new protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    /// <summary>
    /// ApplicationInstance 属性。
    /// </summary>
    protected ASP.global_asax ApplicationInstance {
        get {
            return ((ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    
    /// <summary>
    /// Head1 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    
    /// <summary>
    /// typeid 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList typeid;
    
    /// <summary>
    /// ishot 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlSelect ishot;
    
    /// <summary>
    /// keyname 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputText keyname;
    
    /// <summary>
    /// ImageButton1 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
    
    /// <summary>
    /// GridView1 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.GridView GridView1;
    
    /// <summary>
    /// LblRecordCount 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label LblRecordCount;
    
    /// <summary>
    /// LblCurrentIndex 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label LblCurrentIndex;
    
    /// <summary>
    /// LblPageCount 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label LblPageCount;
    
    /// <summary>
    /// btnFirst 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.LinkButton btnFirst;
    
    /// <summary>
    /// btnPrev 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.LinkButton btnPrev;
    
    /// <summary>
    /// btnNext 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.LinkButton btnNext;
    
    /// <summary>
    /// btnLast 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.LinkButton btnLast;
    
    /// <summary>
    /// ddlCurrentPage 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移出到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList ddlCurrentPage;
    
    /// <summary>
    /// selectid 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlSelect selectid;
    
    /// <summary>
    /// ImageButton2 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.ImageButton ImageButton2;
    
    /// <summary>
    /// form1 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    
    /// <summary>
    /// Runs on every request. The session check comes first and Response.End stops the page, so a
    /// request without a login only gets a script that sends the top window to ../login.aspx. Data
    /// binding happens only on the first GET; postbacks rely on the event handlers below to rebind.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e) {
        if (Session["Adminlogin"] == null) {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        // Set on each request so the batch button first runs the client script
        // CheckSelect(true,'update'); if that returns false the browser does not post back and
        // ImageButton2_Click never runs.
        ImageButton2.Attributes["onclick"] = "return CheckSelect(true,'update');";
        if (!IsPostBack) {
            // The grid is bound before Bind adds the category items, so this first bind sees only
            // the typeid items declared in the markup.
            GridViewBind("");
            Bind();
        }
    }
    
    /// <summary>
    /// Fills the typeid dropdown with the visible child classes of class 268 for the current
    /// language, then handles a link action carried as pid and action in the query string. Each
    /// handled action writes to DB_Shoppro, shows an alert and redirects to prosory.aspx, so the
    /// reloaded list has no query string.
    /// </summary>
    private void Bind() {
        string classSql = "select * from DB_Productclass where visible=true and languages=" + info.languages("") + " and parentid=268 order by classorder";
        System.Data.DataTable classTable = access.GreatDs(classSql).Tables[0];
        if (classTable.Rows.Count > 0) {
            foreach (System.Data.DataRow classRow in classTable.Rows) {
                typeid.Items.Add(new System.Web.UI.WebControls.ListItem(classRow["classname"].ToString(), classRow["classid"].ToString()));
            }
        }
        
        // Both parameters are required; a plain page load stops here after filling the dropdown.
        if (Request.QueryString["pid"] == null || Request.QueryString["action"] == null) {
            return;
        }
        int productId;
        // Only an integer pid goes on, and pid is rebuilt from the parsed number, so the SQL below
        // receives only its digits and sign: ' 42' becomes '42' and '42a' is dropped.
        if (!int.TryParse(Request.QueryString["pid"].ToString(), out productId)) {
            return;
        }
        string pid = productId.ToString();
        string action = Request.QueryString["action"].ToString();
        
        string setClause = null;
        // The suffix number picks the column, offset by one from the flag names: 1 is proisshow, 2
        // proisnew1, 3 proisnew2, 4 proisnew3, 5 proisnew4. Yes links are shown for flags that are
        // currently True, so yes clears the flag to 0 and no sets it to 1; del sets visible to 0,
        // which drops the row from every grid query in this page. Any other action leaves
        // setClause null.
        switch (action) {
            case "yes1": setClause = "proisshow=0"; break;
            case "no1": setClause = "proisshow=1"; break;
            case "yes2": setClause = "proisnew1=0"; break;
            case "no2": setClause = "proisnew1=1"; break;
            case "yes3": setClause = "proisnew2=0"; break;
            case "no3": setClause = "proisnew2=1"; break;
            case "yes4": setClause = "proisnew3=0"; break;
            case "no4": setClause = "proisnew3=1"; break;
            case "yes5": setClause = "proisnew4=0"; break;
            case "no5": setClause = "proisnew4=1"; break;
            case "del": setClause = "visible=0"; break;
        }
        // Response.End ends the request here, so a flag action never reaches the copy branch
        // below.
        if (setClause != null) {
            access.DoSql("update DB_Shoppro set " + setClause + " where proid=" + pid);
            Response.Write("<script language='javascript'>alert('更新成功！');window.location.href='prosory.aspx';</script>");
            Response.End();
        }
        
        // Duplicates the product: its DB_Memberprice rows first, then the DB_Shoppro row itself,
        // with protype forced to 1 so the copy shows in this list. A pid with no matching row
        // writes nothing.
        if (action == "copy") {
            System.Data.DataTable productTable = access.GreatDs("select * from DB_Shoppro where proid=" + pid).Tables[0];
            if (productTable.Rows.Count > 0) {
                System.Data.DataRow product = productTable.Rows[0];
                System.Data.DataTable priceTable = access.GreatDs("select * from DB_Memberprice where productid=" + product["proid"].ToString()).Tables[0];
                if (priceTable.Rows.Count > 0) {
                    foreach (System.Data.DataRow priceRow in priceTable.Rows) {
                        // Each price row is copied with productid taken from re.maxid on
                        // DB_Shoppro proid, the same call that supplies proid in copySql; all
                        // these inserts run before the product insert below.
                        string priceSql = "insert into DB_Memberprice (rankid,productid,price) values ("
                            + priceRow["rankid"].ToString() + ","
                            + re.maxid("", "DB_Shoppro", "proid") + ","
                            + priceRow["price"].ToString() + ")";
                        access.DoSql(priceSql);
                    }
                }
                // Values are spliced by type: text goes through re.replace and is quoted, numbers
                // go in unquoted, and bit columns are cast to bool so they print as True or False.
                // A DBNull in any cast column throws InvalidCastException before the product row
                // is inserted, while the price rows above are already written.
                string copySql = "insert into DB_Shoppro (proid,proname,procode,typeid,propinpai,proprice1,proprice2,proprice3,proscore1,proscore2,proprice4,iscuxao,prodate1,prodate2,propic1,propic2,procontent,proweight1,proweight2,proku1,proku2,proisnew1,proisnew2,proisnew3,proisshow,proisp,prokey,promsg,promark,prosize,procolor,visible,pronameen,procontenten,updatetime,languages,clicks,proorder,protype) values ("
                    + re.maxid("", "DB_Shoppro", "proid")
                    + ",'" + re.replace(product["proname"].ToString())
                    + "','" + re.replace(product["procode"].ToString())
                    + "'," + product["typeid"].ToString()
                    + "," + product["propinpai"].ToString()
                    + "," + product["proprice1"].ToString()
                    + "," + product["proprice2"].ToString()
                    + "," + product["proprice3"].ToString()
                    + "," + product["proscore1"].ToString()
                    + "," + product["proscore2"].ToString()
                    + "," + product["proprice4"].ToString()
                    + "," + ((bool)product["iscuxao"]).ToString()
                    + ",'" + re.replace(product["prodate1"].ToString())
                    + "','" + re.replace(product["prodate2"].ToString())
                    + "','" + re.replace(product["propic1"].ToString())
                    + "','" + re.replace(product["propic2"].ToString())
                    + "','" + re.replace(product["procontent"].ToString())
                    + "','" + re.replace(product["proweight1"].ToString())
                    + "','" + re.replace(product["proweight2"].ToString())
                    + "'," + product["proku1"].ToString()
                    + "," + product["proku2"].ToString()
                    + "," + ((bool)product["proisnew1"]).ToString()
                    + "," + ((bool)product["proisnew2"]).ToString()
                    + "," + ((bool)product["proisnew3"]).ToString()
                    + "," + ((bool)product["proisshow"]).ToString()
                    + "," + ((bool)product["proisp"]).ToString()
                    + ",'" + re.replace(product["prokey"].ToString())
                    + "','" + re.replace(product["promsg"].ToString())
                    + "','" + re.replace(product["promark"].ToString())
                    + "','" + re.replace(product["prosize"].ToString())
                    + "','" + re.replace(product["procolor"].ToString())
                    + "'," + ((bool)product["visible"]).ToString()
                    + ",'" + re.replace(product["pronameen"].ToString())
                    + "','" + re.replace(product["procontenten"].ToString())
                    + "','" + re.replace(product["updatetime"].ToString())
                    + "'," + product["languages"].ToString()
                    + "," + product["clicks"].ToString()
                    + "," + product["proorder"].ToString()
                    + ",1)";
                access.DoSql(copySql);
            }
            // This alert and redirect run whether or not a source row was found.
            Response.Write("<script language='javascript'>alert('复制成功！');window.location.href='prosory.aspx';</script>");
            Response.End();
        }
    }
    
    /// <summary>
    /// Builds the filtered product query from the ishot, typeid and keyname controls, binds it to
    /// GridView1 and refreshes the record labels, pager commands and page dropdown. A non-empty
    /// Sqlsort is run instead of the built query, so GridView1_Sorting must pass a complete
    /// statement carrying its own filters.
    /// </summary>
    private void GridViewBind(string Sqlsort) {
        string sql = "select * from DB_Shoppro where visible=true and languages=" + info.languages("") + " and protype=1 ";
        // ishot values 1 to 4 each add one flag filter, proisnew1 to proisnew4; any other value
        // adds none.
        if (ishot.Value.ToString() == "1") {
            sql += " and proisnew1=true";
        }
        if (ishot.Value.ToString() == "2") {
            sql += " and proisnew2=true";
        }
        if (ishot.Value.ToString() == "3") {
            sql += " and proisnew3=true";
        }
        if (ishot.Value.ToString() == "4") {
            sql += " and proisnew4=true";
        }
        // The value 268, the parent Bind uses for the dropdown items, skips the category filter;
        // any other class is expanded through re.returntype into the typeid in(...) list.
        if (typeid.SelectedValue.ToString() != "268") {
            sql = sql + " and typeid in(" + re.returntype(typeid.SelectedValue.ToString(), typeid.SelectedValue.ToString(), info.languages("")) + ")";
        }
        // A keyword that is empty after re.replace adds no filter; otherwise it matches as a
        // substring of proname or procode.
        if (re.replace(keyname.Value.ToString()) != "") {
            sql = sql + " and (proname like '%" + re.replace(keyname.Value.ToString()) + "%' or procode like '%" + re.replace(keyname.Value.ToString()) + "%')";
        }
        System.Data.DataTable table = access.GreatDs(Sqlsort != "" ? Sqlsort : sql).Tables[0];
        GridView1.DataSource = table.DefaultView;
        GridView1.DataBind();
        // PageIndex is zero-based, so the label adds 1; the record count covers the whole result,
        // not just the shown page.
        LblCurrentIndex.Text = "当前第 " + (GridView1.PageIndex + 1).ToString() + "页";
        LblPageCount.Text = "共 " + GridView1.PageCount.ToString() + "页";
        LblRecordCount.Text = "总计 " + table.Rows.Count.ToString() + "个记录";
        // With no rows every pager button and label is hidden; with a single page only the four
        // buttons are.
        if (table.Rows.Count == 0) {
            btnFirst.Visible = false;
            btnPrev.Visible = false;
            btnNext.Visible = false;
            btnLast.Visible = false;
            LblCurrentIndex.Visible = false;
            LblPageCount.Visible = false;
            LblRecordCount.Visible = false;
        } else if (GridView1.PageCount == 1) {
            btnFirst.Visible = false;
            btnPrev.Visible = false;
            btnNext.Visible = false;
            btnLast.Visible = false;
        }
        // Command names hold one-based page numbers that PagerButtonClick turns back into a
        // zero-based index. With PageCount 5 on PageIndex 2 (page 3), Prev gets "2", Next "4" and
        // Last "5", which become indexes 1, 3 and 4. On the first page Prev gets "1", and with a
        // single page Next gets "1".
        btnFirst.CommandName = "1";
        btnPrev.CommandName = GridView1.PageIndex == 0 ? "1" : GridView1.PageIndex.ToString();
        btnNext.CommandName = GridView1.PageCount == 1 ? GridView1.PageCount.ToString() : (GridView1.PageIndex + 2).ToString();
        btnLast.CommandName = GridView1.PageCount.ToString();
        // Item i holds page i+1, so SelectedIndex can be set straight from PageIndex; with zero
        // pages the list stays empty.
        ddlCurrentPage.Items.Clear();
        if (GridView1.PageCount > 0) {
            for (int page = 1; page <= GridView1.PageCount; page++) {
                ddlCurrentPage.Items.Add(page.ToString());
            }
            ddlCurrentPage.SelectedIndex = GridView1.PageIndex;
        }
    }
    
    /// <summary>
    /// Shared by the four pager LinkButtons; it reads the one-based CommandName set in GridViewBind
    /// and rebinds with the default query, which has no order by.
    /// </summary>
    protected void PagerButtonClick(object sender, System.EventArgs e) {
        GridView1.PageIndex = System.Convert.ToInt32(((System.Web.UI.WebControls.LinkButton)sender).CommandName) - 1;
        GridViewBind("");
    }
    
    /// <summary>
    /// Runs for each row as the grid binds. Cell positions follow the grid's column layout: cell 8
    /// holds the product id and cell 9 the type id, both read to build links and then hidden in
    /// header and data rows alike. Rows without CheckBox1 are left untouched.
    /// </summary>
    protected void GridView1_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e) {
        if (e.Row.RowType == System.Web.UI.WebControls.DataControlRowType.Header || e.Row.RowType == System.Web.UI.WebControls.DataControlRowType.DataRow) {
            System.Web.UI.WebControls.CheckBox checkBox = (System.Web.UI.WebControls.CheckBox)e.Row.FindControl("CheckBox1");
            System.Web.UI.WebControls.HyperLink link = (System.Web.UI.WebControls.HyperLink)e.Row.FindControl("HyperLink1");
            if (checkBox != null) {
                if (e.Row.RowType == System.Web.UI.WebControls.DataControlRowType.DataRow) {
                    // The front-end link gets its categoryid from re.webinfo2 on the type id and
                    // passes the type and product ids through.
                    link.NavigateUrl = fun.geturl1("") + "products_details.aspx?categoryid=" + re.webinfo2("", e.Row.Cells[9].Text, info.languages("")) + "&typeid=" + e.Row.Cells[9].Text + "&pid=" + e.Row.Cells[8].Text;
                    e.Row.Cells[1].Width = 150;
                    // Bound bit values render as "True", so the cell becomes a yes link (yes1
                    // clears proisshow) or a no link (no1 sets it), handled by Bind on the next
                    // load. Cell 6 does the same for proisnew1 through yes2 and no2.
                    if (e.Row.Cells[5].Text == "True") {
                        e.Row.Cells[5].Text = "<a href=prosory.aspx?action=yes1&amp;pid=" + e.Row.Cells[8].Text + "><img src='../images/yes.gif' border='0' /></a>";
                    } else {
                        e.Row.Cells[5].Text = "<a href=prosory.aspx?action=no1&amp;pid=" + e.Row.Cells[8].Text + "><img src='../images/no.gif' border='0' /></a>";
                    }
                    if (e.Row.Cells[6].Text == "True") {
                        e.Row.Cells[6].Text = "<a href=prosory.aspx?action=yes2&amp;pid=" + e.Row.Cells[8].Text + "><img src='../images/yes.gif' border='0' /></a>";
                    } else {
                        e.Row.Cells[6].Text = "<a href=prosory.aspx?action=no2&amp;pid=" + e.Row.Cells[8].Text + "><img src='../images/no.gif' border='0' /></a>";
                    }
                    // Prefixes the price text in cell 4 with the value info.info1 returns for the
                    // shophuobi key.
                    e.Row.Cells[4].Text = info.info1("", "shophuobi") + e.Row.Cells[4].Text;
                    // Mouse-out restores the row's own inline background colour, which is empty
                    // when none is set; mouse-over shows light grey.
                    e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=\"" + e.Row.Style["BACKGROUND-COLOR"] + "\"");
                    e.Row.Attributes.Add("onmouseover", "this.style.backgroundColor=\"#efefef\"");
                } else if (e.Row.RowType == System.Web.UI.WebControls.DataControlRowType.Header) {
                    // The header checkbox calls the client-side SelectAll with its own checked
                    // state.
                    checkBox.Attributes.Add("onclick", "SelectAll(this.checked)");
                }
                e.Row.Cells[8].Visible = false;
                e.Row.Cells[9].Visible = false;
            }
        }
    }
    
    /// <summary>
    /// Rebuilds the same filters as GridViewBind, except that re.returntype gets "0" as its first
    /// argument, and hands GridViewBind a full statement ending in order by the clicked column's
    /// SortExpression. Nothing stores the sort, so it applies to this bind only.
    /// </summary>
    protected void GridView1_Sorting(object sender, System.Web.UI.WebControls.GridViewSortEventArgs e) {
        string sql = "select * from DB_Shoppro where visible=true and languages=" + info.languages("") + " and protype=1 ";
        if (ishot.Value.ToString() == "1") {
            sql += " and proisnew1=true";
        }
        if (ishot.Value.ToString() == "2") {
            sql += " and proisnew2=true";
        }
        if (ishot.Value.ToString() == "3") {
            sql += " and proisnew3=true";
        }
        if (ishot.Value.ToString() == "4") {
            sql += " and proisnew4=true";
        }
        if (typeid.SelectedValue.ToString() != "268") {
            sql = sql + " and typeid in(" + re.returntype("0", typeid.SelectedValue.ToString(), info.languages("")) + ")";
        }
        if (re.replace(keyname.Value.ToString()) != "") {
            sql = sql + " and (proname like '%" + re.replace(keyname.Value.ToString()) + "%' or procode like '%" + re.replace(keyname.Value.ToString()) + "%')";
        }
        GridViewBind(sql + " order by " + e.SortExpression);
    }
    
    /// <summary>
    /// The dropdown's SelectedIndex equals the zero-based page index because GridViewBind fills it
    /// with pages 1 to PageCount in order.
    /// </summary>
    protected void DropDownList1_SelectedIndexChanged(object sender, System.EventArgs e) {
        GridView1.PageIndex = ddlCurrentPage.SelectedIndex;
        GridViewBind("");
    }
    
    /// <summary>
    /// Search button: rebinds with the current filter controls without resetting
    /// GridView1.PageIndex.
    /// </summary>
    protected void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e) {
        GridViewBind("");
    }
    
    /// <summary>
    /// Applies the selectid operation to each checked row of the current page, using
    /// GridView1.DataKeys for the proid in each update.
    /// </summary>
    protected void ImageButton2_Click(object sender, System.Web.UI.ImageClickEventArgs e) {
        for (int rowIndex = 0; rowIndex <= GridView1.Rows.Count - 1; rowIndex++) {
            System.Web.UI.WebControls.CheckBox checkBox = (System.Web.UI.WebControls.CheckBox)GridView1.Rows[rowIndex].FindControl("CheckBox1");
            System.Web.UI.WebControls.TextBox orderBox = (System.Web.UI.WebControls.TextBox)GridView1.Rows[rowIndex].FindControl("TextBox1");
            // Every row must contain CheckBox1 or reading Checked throws; TextBox1 is used only by
            // option 0.
            if (!checkBox.Checked) {
                continue;
            }
            object key = GridView1.DataKeys[rowIndex].Value;
            string setClause = null;
            // Codes 2 to 11 pair up per column, the first of each pair setting the flag to 1 and
            // the second to 0 (2/3 proisshow, 4/5 proisnew1, up to 10/11 proisnew4); 1 hides the
            // product through visible=0.
            switch (selectid.Value.ToString()) {
                // Option 0 saves the row's TextBox1 value as proorder; text that is not an
                // integer, such as an empty box, leaves the row unchanged.
                case "0":
                    int order;
                    if (int.TryParse(orderBox.Text, out order)) {
                        setClause = "proorder=" + order.ToString();
                    }
                    break;
                case "1": setClause = "visible=0"; break;
                case "2": setClause = "proisshow=1"; break;
                case "3": setClause = "proisshow=0"; break;
                case "4": setClause = "proisnew1=1"; break;
                case "5": setClause = "proisnew1=0"; break;
                case "6": setClause = "proisnew2=1"; break;
                case "7": setClause = "proisnew2=0"; break;
                case "8": setClause = "proisnew3=1"; break;
                case "9": setClause = "proisnew3=0"; break;
                case "10": setClause = "proisnew4=1"; break;
                case "11": setClause = "proisnew4=0"; break;
            }
            // An unknown selectid value or a failed parse leaves setClause null and skips the row.
            if (setClause != null) {
                access.DoSql("update DB_Shoppro set " + setClause + " where proid=" + key);
            }
        }
        // The success alert and redirect run even when no row was checked or updated.
        Response.Write("<script language=javascript>alert('更新成功!');window.location.href='prosory.aspx';</script>");
        Response.End();
    }
}

#pragma warning restore 1591
