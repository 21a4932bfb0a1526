/*
 * Lists the current language's DB_Comment rows in a paged, sortable GridView for admins, with a
 * keyword filter on content and single or bulk delete. GridViewBind runs the query, binds the grid
 * and sets the pager labels, buttons and page dropdown. The pager, dropdown, search and sort
 * handlers set their state and then rebind through it. RowDataBound turns raw cell values into
 * labels and links by looking up products and members per row. Deletes come either from the query
 * string, handled by Bind, or from checked rows on postback, and both reload the page.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public class priretra_product_comment_manage : System.Web.UI.Page
{
    protected HtmlInputText keyword;
    protected ImageButton ImageButton2;
    protected GridView GridView1;
    protected ImageButton ImageButton1;
    protected Label LblRecordCount;
    protected Label LblCurrentIndex;
    protected Label LblPageCount;
    protected LinkButton btnFirst;
    protected LinkButton btnPrev;
    protected LinkButton btnNext;
    protected LinkButton btnLast;
    protected DropDownList ddlCurrentPage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }

        // The onclick returns the result of the client-side CheckSelect call, so a false result
        // cancels the postback before the delete handler runs.
        ImageButton1.Attributes["onclick"] = "return CheckSelect(true,'del');";

        if (!IsPostBack)
        {
            // The grid is bound before Bind, which may delete a row and then end the response with
            // a redirect.
            GridViewBind("");
            Bind();
        }
    }
    private static bool IsNum(string value)
    {
        decimal number;
        return decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number);
    }
    private void Bind()
    {
        if (Request.QueryString["cid"] != null && Request.QueryString["action"] != null)
        {
            if (Request.QueryString["action"].ToString() == "del" && IsNum(Request.QueryString["cid"].ToString()))
            {
                string SQL = "delete from DB_Comment where commentid=" + Request.QueryString["cid"].ToString() + "";
                access.DoSql(SQL);
            }
            // The redirect drops the query string, so reloading the resulting page does not repeat
            // the delete. The redirect also runs when action is not del or cid is not numeric.
            Response.Write("<script language='javascript'>window.location.href='comment_manage.aspx';</script>");
            Response.End();
        }
    }
    /// <summary>
    /// A non-empty Sqlsort is used as the whole query in place of the filtered select; the sorting
    /// handler passes its ORDER BY this way.
    /// </summary>
    private void GridViewBind(string Sqlsort)
    {
        string SQL = "select * from DB_Comment where languages=" + info.languages("") + "";
        if (re.replace(keyword.Value) != null)
        {
            SQL = SQL + " and content like '%" + re.replace(keyword.Value) + "%'";
        }

        DataTable dt = new DataTable();
        dt = access.GreatDs(Sqlsort != "" ? Sqlsort : SQL).Tables[0];
        GridView1.DataSource = dt.DefaultView;
        GridView1.DataBind();
        LblCurrentIndex.Text = "当前第 " + (this.GridView1.PageIndex + 1).ToString() + "页";
        LblPageCount.Text = "共 " + this.GridView1.PageCount.ToString() + "页";
        LblRecordCount.Text = "总计 " + dt.Rows.Count.ToString() + "个记录";
        // With no rows, all pager buttons and labels are hidden; with a single page, only the four
        // buttons are.
        if (dt.Rows.Count == 0)
        {
            this.btnFirst.Visible = false;
            this.btnPrev.Visible = false;
            this.btnNext.Visible = false;
            this.btnLast.Visible = false;
            this.LblCurrentIndex.Visible = false;
            this.LblPageCount.Visible = false;
            this.LblRecordCount.Visible = false;
        }
        else if (GridView1.PageCount == 1)
        {
            this.btnFirst.Visible = false;
            this.btnPrev.Visible = false;
            this.btnNext.Visible = false;
            this.btnLast.Visible = false;
        }
        // CommandName holds a 1-based page number that PagerButtonClick turns back into an index.
        // On the third of five pages (PageIndex 2), Prev gets "2" and Next gets "4", giving
        // indexes 1 and 3, and Last gets "5".
        this.btnFirst.CommandName = "1";
        this.btnPrev.CommandName = (GridView1.PageIndex == 0) ? "1" : GridView1.PageIndex.ToString();
        this.btnNext.CommandName = (GridView1.PageCount == 1) ? GridView1.PageCount.ToString() : (GridView1.PageIndex + 2).ToString();
        this.btnLast.CommandName = GridView1.PageCount.ToString();
        this.ddlCurrentPage.Items.Clear();
        if (GridView1.PageCount > 0)
        {
            for (int i = 1; i <= GridView1.PageCount; i++)
            {
                this.ddlCurrentPage.Items.Add(i.ToString());
            }
            // Dropdown item i sits at index i-1, so the grid's zero-based PageIndex selects the
            // item for the current page.
            this.ddlCurrentPage.SelectedIndex = GridView1.PageIndex;
        }
    }

    protected void PagerButtonClick(object sender, EventArgs e)
    {
        GridView1.PageIndex = Convert.ToInt32(((LinkButton)sender).CommandName) - 1;
        GridViewBind("");
    }

    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Only header and data rows holding a CheckBox1 control are changed; cell positions 1, 2,
        // 3, 6 and 7 depend on the grid's column order.
        if (e.Row.RowType == DataControlRowType.Header || e.Row.RowType == DataControlRowType.DataRow)
        {
            CheckBox check = new CheckBox();
            check = (CheckBox)e.Row.FindControl("CheckBox1");
            if (check != null)
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // Cell 6 holds a reply flag: "0" maps to one fixed label, and any other value
                    // maps to the other.
                    if (e.Row.Cells[6].Text.ToString() == "0")
                    {
                        e.Row.Cells[6].Text = "未回复";
                    }
                    else
                    {
                        e.Row.Cells[6].Text = "已回复";
                    }

                    if (e.Row.Cells[2].Text.ToString() == "1")
                    {
                        e.Row.Cells[2].Text = "商品";
                        // Cell 3 holds the product id; when no product matches, the raw id stays
                        // in the cell.
                        string SQL = "select * from DB_Shoppro where proid=" + e.Row.Cells[3].Text.ToString() + "";
                        DataTable dt = new DataTable();
                        dt = access.GreatDs(SQL).Tables[0];
                        if (dt.Rows.Count > 0)
                        {
                            e.Row.Cells[3].Text = "<a href=" + fun.geturl1("") + "products_details.aspx?categoryid=" + re.webinfo2("", dt.Rows[0]["typeid"].ToString(), info.languages("")) + "&typeid=" + dt.Rows[0]["typeid"].ToString() + "&pid=" + dt.Rows[0]["proid"].ToString() + " target='_blank'>" + dt.Rows[0]["proname"].ToString() + "</a>";
                        }
                    }
                    // A member id of 0 is shown with a fixed anonymous label and needs no lookup.
                    // Otherwise the id is replaced by memberlogin when a member is found.
                    if (e.Row.Cells[1].Text == "0")
                    {
                        e.Row.Cells[1].Text = "匿名用户";
                    }
                    else
                    {
                        string SQL = "select * from DB_Member where memberid=" + e.Row.Cells[1].Text.ToString() + "";
                        DataTable dt = new DataTable();
                        dt = access.GreatDs(SQL).Tables[0];
                        if (dt.Rows.Count > 0)
                        {
                            e.Row.Cells[1].Text = dt.Rows[0]["memberlogin"].ToString();
                        }

                        e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=\"" + e.Row.Style["BACKGROUND-COLOR"] + "\"");
                        e.Row.Attributes.Add("onmouseover", "this.style.backgroundColor=\"#efefef\"");
                    }
                }
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    check.Attributes.Add("onclick", "SelectAll(this.checked)");
                }
                // Cell 7 is hidden on both header and data rows, so the column stays aligned.
                e.Row.Cells[7].Visible = false;
            }
        }
    }
    protected void GridView1_Sorting(object sender, GridViewSortEventArgs e)
    {
        string SQL = "";
        SQL = "select * from DB_Comment where languages=" + info.languages("") + "";
        if (re.replace(keyword.Value) != null)
        {
            SQL = SQL + " and content like '%" + re.replace(keyword.Value) + "%'";
        }

        // The sort expression is appended after the same language and keyword filter that
        // GridViewBind builds.
        GridViewBind(SQL + " order by " + e.SortExpression);
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        GridView1.PageIndex = this.ddlCurrentPage.SelectedIndex;
        GridViewBind("");
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        // DataKeys[j] belongs to the same grid row as Rows[j], so each checked box deletes the key
        // of its own row on the current page.
        for (int j = 0; j <= GridView1.Rows.Count - 1; j++)
        {
            CheckBox ck1 = (CheckBox)GridView1.Rows[j].FindControl("CheckBox1");
            if (ck1.Checked == true)
            {
                string SQL = "DELETE FROM DB_comment where commentid=" + GridView1.DataKeys[j].Value + "";
                access.DoSql(SQL);
            }
        }
        Response.Write("<script language=javascript>window.location.href='comment_manage.aspx';</script>");
        Response.End();
    }
    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        // Rebinding with an empty argument applies the keyword currently in the search box.
        GridViewBind("");
    }
}
