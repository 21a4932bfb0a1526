/*
 * Manages the DB_Comment1 rows for the current language in a paged, sortable GridView with its own
 * pager controls. On first load the grid is bound first, and then a query-string delete request is
 * handled. That request ends with a redirect, so the bound grid is never shown. Each data row is
 * rewritten on binding: reply state and anonymity become labels, and product and member ids become
 * a product link or login name through extra lookups. Checked rows can be deleted in bulk, and a
 * keyword box narrows the list by content.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class priretra_product_comment_manage1 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        // CheckSelect runs in the browser before the bulk delete posts back, and a false return
        // cancels it.
        ImageButton1.Attributes["onclick"] = "return CheckSelect(true,'del');";
        if (!IsPostBack)
        {
             // GridViewBind must come before Bind so that Bind can still end the response with its
             // redirect when a delete is requested.
             GridViewBind("");
             Bind();
        }
    }
    #region 数据绑定
    private void Bind()
    {
        // Both cid and action are required. Every action value leads to the redirect, but only
        // "del" deletes.
        if (Request.QueryString["cid"] != null && Request.QueryString["action"] != null)
        {
            if (Request.QueryString["action"].ToString() == "del")
            {
                string sqlc = "delete from DB_Comment1 where commentid=" + SqlNumber(Request.QueryString["cid"].ToString()) + "";
                access.DoSql(sqlc);
            }
            // The redirect drops the query string, so reloading the page does not repeat the
            // delete.
            Response.Write("<script language='javascript'>window.location.href='comment_manage1.aspx';</script>");
            Response.End();
        }
    }
    #endregion

    #region 数据绑定
    /// <summary>
    /// A non-empty Sqlsort replaces the whole query, which is how sorting passes its ordered SQL.
    /// An empty string builds the default language and keyword query.
    /// </summary>
    private void GridViewBind(string Sqlsort)
    {
        string sql = "select * from DB_Comment1 where languages=" + info.languages("") + "";
        // The content filter is appended whenever re.replace returns a non-null value.
        if (re.replace(keyword.Value) != null)
        {
            sql += " and content like '%" + re.replace(keyword.Value) + "%'";
        }
        DataTable dt = new DataTable();
        dt = access.GreatDs(Sqlsort != "" ? Sqlsort : sql).Tables[0];
        GridView1.DataSource = dt.DefaultView;
        GridView1.DataBind();
        // Labels are set after DataBind, so PageCount reflects the rows just bound and PageIndex
        // is shown 1-based.
        LblCurrentIndex.Text = "当前第 " + (GridView1.PageIndex + 1).ToString() + "页";
        LblPageCount.Text = "共 " + GridView1.PageCount.ToString() + "页";
        LblRecordCount.Text = "总计 " + dt.Rows.Count.ToString() + "个记录";
        // No rows hides the whole pager. A single page hides only the four buttons and keeps the
        // labels visible.
        if (dt.Rows.Count == 0)
        {
            btnFirst.Visible = false;
            btnPrev.Visible = false;
            btnNext.Visible = false;
            btnLast.Visible = false;
            LblCurrentIndex.Visible = false;
            LblPageCount.Visible = false;
            LblRecordCount.Visible = false;
        }
        else if (GridView1.PageCount == 1)
        {
            btnFirst.Visible = false;
            btnPrev.Visible = false;
            btnNext.Visible = false;
            btnLast.Visible = false;
        }
        // Each CommandName holds a 1-based target page that PagerButtonClick turns back into an
        // index. For example, on page 3 of 5 (PageIndex 2), Prev is "2", Next is "4" and Last is
        // "5".
        btnFirst.CommandName = "1";
        btnPrev.CommandName = GridView1.PageIndex == 0 ? "1" : GridView1.PageIndex.ToString();
        btnNext.CommandName = GridView1.PageCount == 1 ? GridView1.PageCount.ToString() : (GridView1.PageIndex + 2).ToString();
        btnLast.CommandName = GridView1.PageCount.ToString();
        // The page list is rebuilt on every bind with one item per page, so its SelectedIndex
        // equals PageIndex.
        ddlCurrentPage.Items.Clear();
        if (GridView1.PageCount > 0)
        {
            for (int i = 1; i <= GridView1.PageCount; i++)
            {
                ddlCurrentPage.Items.Add(i.ToString());
            }
            ddlCurrentPage.SelectedIndex = GridView1.PageIndex;
        }

    }
    #endregion

    #region 翻页
    protected void PagerButtonClick(object sender, System.EventArgs e)
    {
        // The sender must be a LinkButton whose CommandName holds a page number, e.g. "4" gives
        // PageIndex 3.
        GridView1.PageIndex = Convert.ToInt32(((LinkButton)sender).CommandName) - 1;
        GridViewBind("");
    }
    #endregion

    #region 绑定数据
    protected void GridView1_RowDataBound(Object sender, GridViewRowEventArgs e)
    {

        // Only header and data rows that contain CheckBox1 are changed.
        if (e.Row.RowType == DataControlRowType.Header || e.Row.RowType == DataControlRowType.DataRow)
        {
            CheckBox cb = new CheckBox();
            cb = (CheckBox)e.Row.FindControl("CheckBox1");
            if (cb != null)
            {

                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // Cell indexes follow the grid's column order. A reply value of "0" is shown
                    // as unreplied, and any other value as replied.
                    if (e.Row.Cells[6].Text.ToString() == "0")
                    {
                        e.Row.Cells[6].Text = "未回复";
                    }
                    else
                    {
                        e.Row.Cells[6].Text = "已回复";
                    }
                    string strSql;
                    // Type "1" marks a product comment. Cell 3 holds its proid and is replaced by
                    // a link only when the product row still exists.
                    if (e.Row.Cells[2].Text.ToString() == "1")
                    {
                        e.Row.Cells[2].Text = "商品";
                        strSql = "select * from DB_Shoppro where proid=" + e.Row.Cells[3].Text.ToString() + "";
                        DataTable odt = new DataTable();
                        odt = access.GreatDs(strSql).Tables[0];
                        if (odt.Rows.Count > 0)
                        {
                            e.Row.Cells[3].Text = "<a href=" + fun.geturl1("") + "products_details.aspx?categoryid=" + re.webinfo2("", odt.Rows[0]["typeid"].ToString(), info.languages("")) + "&typeid=" + odt.Rows[0]["typeid"].ToString() + "&pid=" + odt.Rows[0]["proid"].ToString() + " target='_blank'>" + odt.Rows[0]["proname"].ToString() + "</a>";
                        }
                    }
                    // Member id "0" means anonymous. Any other id is looked up, and the id stays
                    // in the cell if no member matches.
                    if (e.Row.Cells[1].Text == "0")
                    {
                        e.Row.Cells[1].Text = "匿名用户";
                    }
                    else
                    {

                        strSql = "select * from DB_Member where memberid=" + e.Row.Cells[1].Text.ToString() + "";
                        DataTable mdt = new DataTable();
                        mdt = access.GreatDs(strSql).Tables[0];
                        if (mdt.Rows.Count > 0)
                        {
                            e.Row.Cells[1].Text = mdt.Rows[0]["memberlogin"].ToString();
                        }
                        // The hover handlers are attached only to rows with a non-anonymous
                        // author.
                        e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=\"" + e.Row.Style["BACKGROUND-COLOR"] + "\"");
                        e.Row.Attributes.Add("onmouseover", "this.style.backgroundColor=\"#efefef\"");
                    }
                }
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    // The header checkbox checks or clears every row through SelectAll.
                    cb.Attributes.Add("onclick", "SelectAll(this.checked)");
                }

                // Column 7 is hidden in both header and data rows, so the columns stay aligned.
                e.Row.Cells[7].Visible = false;
            }

        }
    }
    #endregion

    #region 排序
    protected void GridView1_Sorting(Object sender, GridViewSortEventArgs e)
    {
        string sql = "";

        // The filter is built the same way as in GridViewBind, and the sort expression is
        // appended. A later page change calls GridViewBind with an empty string and drops the
        // sort.
        sql = "select * from DB_Comment1 where languages=" + info.languages("") + "";
        if (re.replace(keyword.Value) != null)
        {
            sql += " and content like '%" + re.replace(keyword.Value) + "%'";
        }
        GridViewBind(sql + " order by " + e.SortExpression);
    }
    #endregion

    #region 下拉框改变
    protected void DropDownList1_SelectedIndexChanged(Object sender, EventArgs e)
    {
        // The dropdown index is 0-based like PageIndex, so it is used without adjustment.
        GridView1.PageIndex = ddlCurrentPage.SelectedIndex;
        GridViewBind("");
    }
    #endregion

    #region 删除
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        // Only rows on the current page are checked, and each row's data key is used as the
        // commentid.
        for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            CheckBox cb = (CheckBox)GridView1.Rows[i].FindControl("CheckBox1");
            if (cb.Checked)
            {
                string sqlc = "DELETE FROM DB_comment1 where commentid=" + GridView1.DataKeys[i].Value + "";
                access.DoSql(sqlc);
            }
        }
        // The redirect reloads the list from the database after the deletes.
        Response.Write("<script language=javascript>window.location.href='comment_manage1.aspx';</script>");
        Response.End();
    }
    #endregion

    #region 查找
    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        // The search rebinds with the current keyword but keeps PageIndex as it is.
        GridViewBind("");
       
    }

    #endregion

    /// <summary>
    /// Parses a long, or returns "0" for text that does not parse, e.g. "5x" gives "0".
    /// </summary>
    private static string SqlNumber(string value)
    {
        long number;
        return long.TryParse(value, out number) ? number.ToString() : "0";
    }
}
