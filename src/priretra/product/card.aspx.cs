/*
 * Admin page that lists every DB_Card row in a paged GridView and deletes one card when the query
 * string has action=del and a numeric cid. Page_Load sends visitors without the Adminlogin session
 * value to the login page. On first load it binds the grid and runs the delete check, which
 * redirects back to card.aspx so the list is reloaded. GridViewBind is the one refresh path: the
 * pager buttons, the page drop-down and sorting each set a page index or a query and call it.
 * RowDataBound turns raw cell values into display text and looks up the member login for used
 * cards.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
public partial class priretra_product_card : System.Web.UI.Page//服务器进程
{
    protected void Page_Load(object sender, EventArgs e)//页面载入
    {
        // Writes a script that moves the top window to the login page and ends the response, so
        // nothing below runs without the session value.
        if (Session["Adminlogin"] == null) { Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>"); Response.End(); }//判断登陆
        if (!IsPostBack)//载入初始化
        {
            // The grid is bound before Bind because Bind may end the response with a redirect.
            GridViewBind("");
            Bind();
        }
    }
    private void Bind()
    {
        // Runs only when both cid and action are present; whatever their values, the page then
        // redirects to itself without the query string, so a browser refresh does not repeat the
        // action.
        if (Request.QueryString["cid"] != null && Request.QueryString["action"] != null)
        {
            int cid;
            // The delete runs only for action=del with a cid that parses as an int, e.g. cid=12
            // deletes card 12; cid=abc goes straight to the redirect.
            if (Request.QueryString["action"].ToString() == "del" && int.TryParse(Request.QueryString["cid"].ToString(), out cid))
            {
                string sql = "delete from DB_Card where cardid=" + Request.QueryString["cid"].ToString() + "";
                access.DoSql(sql);
            }

            Response.Write("<script language='javascript'>window.location.href='card.aspx';</script>");
            Response.End();
        }
    }
    /// <summary>
    /// A non-empty Sqlsort replaces the default query entirely; passing "" selects all cards with
    /// no ORDER BY.
    /// </summary>
    private void GridViewBind(string Sqlsort)
    {
        string sql = "select * from DB_Card";
        System.Data.DataTable ta = new DataTable();
        ta = access.GreatDs(Sqlsort != "" ? Sqlsort : sql).Tables[0];
        GridView1.DataSource = ta.DefaultView;
        GridView1.DataBind();
        // PageIndex is 0-based, so the labels add 1 for display.
        LblCurrentIndex.Text = "当前第 " + (GridView1.PageIndex + 1).ToString() + "页";

        LblPageCount.Text = "共 " + this.GridView1.PageCount.ToString() + "页";

        LblRecordCount.Text = "总计 " + ta.Rows.Count.ToString() + "个记录";
        // With no rows, the pager and the labels are hidden; with a single page only the pager
        // buttons are hidden.
        if (ta.Rows.Count == 0)
        {
            btnFirst.Visible = false;
            btnPrev.Visible = false;
            btnNext.Visible = false;
            btnLast.Visible = false;
            LblCurrentIndex.Visible = false;
            LblPageCount.Visible = false;
            LblRecordCount.Visible = false;
        }
        else
        {
            if (GridView1.PageCount == 1)
            {
                btnFirst.Visible = false;
                btnPrev.Visible = false;
                btnNext.Visible = false;
                btnLast.Visible = false;
            }
        }
        // Each CommandName holds a 1-based target page that PagerButtonClick turns back into an
        // index. On the third of five pages (PageIndex 2): Prev "2", Next "4", Last "5"; on the
        // first page Prev stays "1".
        btnFirst.CommandName = "1";
        btnPrev.CommandName = GridView1.PageIndex == 0 ? "1" : GridView1.PageIndex.ToString();
        btnNext.CommandName = GridView1.PageCount == 1 ? GridView1.PageCount.ToString() : (GridView1.PageIndex + 2).ToString();
        btnLast.CommandName = GridView1.PageCount.ToString();

        this.ddlCurrentPage.Items.Clear();
        // One drop-down entry per page, in order, so the selected index equals PageIndex and
        // DropDownList1_SelectedIndexChanged can copy it straight back.
        for (int i = 1; i <= GridView1.PageCount; i++)
        {
            this.ddlCurrentPage.Items.Add(i.ToString());
        }
        this.ddlCurrentPage.SelectedIndex = GridView1.PageIndex;
    }
    protected void PagerButtonClick(object sender, EventArgs e)//buttom click事件
    {
        // Turns the 1-based CommandName into the 0-based index, e.g. "4" becomes 3.
        GridView1.PageIndex = Convert.ToInt32((sender as LinkButton).CommandName) - 1;  //当前所在页
        GridViewBind("");
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Only header and data rows are touched, and only when they contain CheckBox1.
        if (e.Row.RowType == DataControlRowType.DataRow || e.Row.RowType == DataControlRowType.Header)
        {
            CheckBox box1 = new CheckBox();
            box1 = (CheckBox)e.Row.FindControl("CheckBox1");
            if (box1 != null)
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // Cell 2 is the card type and cell 3 the value. Type "0" puts the currency
                    // text from info.info1 in front of the amount; any other type divides by 10,
                    // e.g. 85 becomes "打8.5折". This must run before cell 2 is overwritten below.
                    if (e.Row.Cells[2].Text.ToString() == "0")
                     { 
                       e.Row.Cells[3].Text = info.info1("", "shophuobi") + e.Row.Cells[3].Text + ""; 
                     }
                    else
                      {
                         e.Row.Cells[3].Text = "打" + (Convert.ToSingle(e.Row.Cells[3].Text.ToString()) / 10f) + "折";
                      }

                    // Cell 2 is replaced only after cell 3 has read its raw value.
                    if (e.Row.Cells[2].Text.ToString() == "0")
                    { 
                      e.Row.Cells[2].Text = "享受现金减免";
                    }
                    else
                    { 
                       e.Row.Cells[2].Text = "享受价格折扣";
                    }

                    // Cell 5 is the status: "1" used, "2" expired, anything else unused. For used
                    // cards, cell 6 holds a member id that is replaced by that member's
                    // memberlogin, or by the anonymous-user text when no member row matches.
                    if (e.Row.Cells[5].Text == "1")
                    {
                        e.Row.Cells[5].Text = "已使用";
                        string sql = "select * from DB_Member where memberid=" + e.Row.Cells[6].Text.ToString() + "";
                        System.Data.DataTable dt = new DataTable();
                        dt = access.GreatDs(sql).Tables[0];
                        if(dt.Rows.Count>0)
                         { 
                         e.Row.Cells[6].Text=dt.Rows[0]["memberlogin"].ToString() ;
                         }else
                        { 
                        e.Row.Cells[6].Text = "匿名用户";
                        }
                    }
                    else if (e.Row.Cells[5].Text == "2")
                    {
                        e.Row.Cells[5].Text = "已失效";
                    }
                    else
                    { 
                       e.Row.Cells[5].Text = "未使用";
                    }

                    // A member id of 0 is blanked; used cards already had cell 6 replaced above.
                    if (e.Row.Cells[6].Text == "0")
                    {
                        e.Row.Cells[6].Text = "";
                    }

                    // On mouseout the row gets back the inline background colour it had when
                    // bound.
                    e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=\"" + e.Row.Style["BACKGROUND-COLOR"] + "\"");
                    e.Row.Attributes.Add("onmouseover", "this.style.backgroundColor=\"#efefef\"");

                }
                else
                {
                    if (e.Row.RowType == DataControlRowType.Header)
                    {
                        // The header checkbox calls the client-side SelectAll to check or clear
                        // every row.
                        box1.Attributes.Add("onclick", "SelectAll(this.checked)");
                    }

                }

                // Column 9 is hidden in both the header and the data rows, so the columns stay
                // aligned.
                e.Row.Cells[9].Visible = false;
            }

        }
    }
    protected void GridView1_Sorting(object sender, GridViewSortEventArgs e)
    {
        string sql = "";
        sql = "select * from DB_Card";
        // The ORDER BY applies only to this bind; paging later rebinds with "", so the order is
        // not kept.
        GridViewBind(sql + " order by " + e.SortExpression);
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The index maps directly because the items run 1..PageCount.
        GridView1.PageIndex = this.ddlCurrentPage.SelectedIndex;  //新页面索引
        GridViewBind("");
       
    }
}
