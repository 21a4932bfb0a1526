/*
 * Admin recycle-bin page for DB_Shoppro products that have visible=false in the current language,
 * with a keyword filter on product name or code. A single product is restored (visible=1) or
 * permanently deleted through action=edit or action=del with a numeric pid in the query string.
 * ImageButton2 does the same in bulk for the checked rows, chosen by the selectid field. A
 * permanent delete removes the product row and then its rows in each related table keyed by that
 * product id. The query-string and bulk paths end in a redirect to goods_trash.aspx. GridViewBind
 * rebuilds its query from the keyword box on every bind.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
public partial class priretra_product_goods_trash : System.Web.UI.Page//服务器进程
{
    protected void Page_Load(object sender, EventArgs e)//页面载入
    {
        if (Session["Adminlogin"] == null) { Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>"); Response.End(); }//判断登陆
        // The client-side CheckSelect runs before the bulk button posts back; returning false
        // cancels the postback. It is set on every request, so it holds after postbacks too.
        ImageButton2.Attributes["onclick"] = "return CheckSelect(true,'update');";
        if (!IsPostBack)//载入初始化
        {
            GridViewBind("");
            Bind();
        }
    }
    private void Bind()
    {
        if (Request.QueryString["pid"] != null && Request.QueryString["action"] != null)
        {
            string sql;
            int pid;
            // pid is parsed once. An action other than edit or del, or a non-numeric pid, changes
            // nothing and only redirects.
            bool valid = int.TryParse(Request.QueryString["pid"].ToString(), out pid);
            if (valid && Request.QueryString["action"].ToString() == "edit")
            {
               // After restoring, the product drops out of this list because the query keeps only
               // visible=false rows.
               sql = "update DB_Shoppro set visible=1 where proid=" + Request.QueryString["pid"].ToString() + "";
               access.DoSql(sql);
            }
            if (valid && Request.QueryString["action"].ToString() == "del")
            {
               // Deletes the product row and then its dependent rows. DB_proxian and DB_propei are
               // each cleared twice, once where the product is in proid and once where it is in
               // proids, so links in either direction are removed.
               sql = "delete from DB_Shoppro where proid=" + Request.QueryString["pid"].ToString() + "";//删除产品表
               access.DoSql(sql);
               sql = "DELETE FROM DB_Shoppic where proid=" + Request.QueryString["pid"].ToString() + ""; //删除图片表
               access.DoSql(sql);
               sql = "DELETE FROM DB_proshu where proid=" + Request.QueryString["pid"].ToString() + ""; //删除属性表
               access.DoSql(sql);
               sql = "DELETE FROM DB_Memberprice where productid=" + Request.QueryString["pid"].ToString() + ""; //删除会员价
               access.DoSql(sql);
               sql = "DELETE FROM DB_proxian where proid=" + Request.QueryString["pid"].ToString() + "";//删除相关商品表
               access.DoSql(sql);
                sql = "DELETE FROM DB_proxian where proids=" + Request.QueryString["pid"].ToString() + "";//删除相关商品表
               access.DoSql(sql);
               sql = "DELETE FROM DB_propei where proid=" + Request.QueryString["pid"].ToString() + "";//删除配件表
               access.DoSql(sql);
               sql = "DELETE FROM DB_propei where proids=" + Request.QueryString["pid"].ToString() + "";//删除配件表
               access.DoSql(sql);
               sql = "DELETE FROM DB_pronew where proid=" + Request.QueryString["pid"].ToString() + "";//delete新品
               access.DoSql(sql);
               sql = "DELETE FROM DB_wholesale where proid=" + Request.QueryString["pid"].ToString() + "";//delete批发
               access.DoSql(sql);
               sql = "DELETE FROM DB_sale where proid=" + Request.QueryString["pid"].ToString() + "";
               access.DoSql(sql);
               sql = "DELETE FROM DB_comment where proid=" + Request.QueryString["pid"].ToString() + "";
               access.DoSql(sql);
               sql = "DELETE FROM DB_topicpro where proid=" + Request.QueryString["pid"].ToString() + "";
               access.DoSql(sql);
            }
            Response.Write("<script language='javascript'>window.location.href='goods_trash.aspx';</script>");
            Response.End();
        }
    }
    private void GridViewBind(string Sqlsort)
    {
        // The language value from info.languages("") is inserted unquoted as part of the filter.
        string sql = "select * from DB_Shoppro where " + "visible=false" + " and languages=" + info.languages("") + " ";
        // The filter is added only when the keyword is still non-empty after re.replace. For
        // keyword abc it adds: and (proname like '%abc%' or procode like '%abc%').
        if (re.replace(keyword.Value.ToString()) != "")
        {
            sql = sql + " and (proname like '%" + re.replace(keyword.Value.ToString()) + "%' or procode like '%" + re.replace(keyword.Value.ToString()) + "%')";
        }

        System.Data.DataTable ta = new DataTable();
        // A non-empty Sqlsort replaces this whole query, keyword filter included.
        ta = access.GreatDs(Sqlsort != "" ? Sqlsort : sql).Tables[0];
        GridView1.DataSource = ta.DefaultView;
        GridView1.DataBind();
        LblCurrentIndex.Text = "当前第 " + (GridView1.PageIndex + 1).ToString() + "页";
        LblPageCount.Text = "共 " + this.GridView1.PageCount.ToString() + "页";
        LblRecordCount.Text = "总计 " + ta.Rows.Count.ToString() + "个记录";
        // With no rows, the pager and the labels are hidden; with one page only the pager buttons
        // are hidden.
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
        // The CommandNames are 1-based target pages, e.g. on the second of four pages Prev "1",
        // Next "3", Last "4".
        btnFirst.CommandName = "1";
        btnPrev.CommandName = GridView1.PageIndex == 0 ? "1" : GridView1.PageIndex.ToString();
        btnNext.CommandName = GridView1.PageCount == 1 ? GridView1.PageCount.ToString() : (GridView1.PageIndex + 2).ToString();
        btnLast.CommandName = GridView1.PageCount.ToString();
        // The drop-down is rebuilt only when there is at least one page; with an empty result it
        // keeps its earlier items.
        if (this.GridView1.PageCount > 0)
        {
            this.ddlCurrentPage.Items.Clear();
            for (int i = 1; i <= GridView1.PageCount; i++)
            {
                this.ddlCurrentPage.Items.Add(i.ToString());
            }
            this.ddlCurrentPage.SelectedIndex = GridView1.PageIndex;

        }
    }
    protected void PagerButtonClick(object sender, EventArgs e)//buttom click事件
    {
        // Turns the 1-based CommandName into the 0-based PageIndex.
        GridView1.PageIndex = Convert.ToInt32((sender as LinkButton).CommandName) - 1;  //当前所在页
        GridViewBind("");
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow || e.Row.RowType == DataControlRowType.Header)
        {
            CheckBox box1 = new CheckBox();
            box1 = (CheckBox)e.Row.FindControl("CheckBox1");
            // link1 is read only in data rows, where the template holds both controls.
            HyperLink link1 = (HyperLink)e.Row.FindControl("HyperLink1");
            if (box1 != null)
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {

                    // Builds a front-end preview link. Cell 5 holds the type id, which re.webinfo2
                    // maps to a category for the current language; cell 4 holds the product id
                    // used as pid.
                    link1.NavigateUrl = fun.geturl1("") + "products_details.aspx?categoryid=" + re.webinfo2("", e.Row.Cells[5].Text, info.languages(""))+"&typeid="+e.Row.Cells[5].Text+"&pid=" + e.Row.Cells[4].Text;
                    e.Row.Cells[1].Width = 180;
                    e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=\"" + e.Row.Style["BACKGROUND-COLOR"] + "\"");
                    e.Row.Attributes.Add("onmouseover", "this.style.backgroundColor=\"#efefef\"");

                }
                else
                {
                    if (e.Row.RowType == DataControlRowType.Header)
                    {
                        box1.Attributes.Add("onclick", "SelectAll(this.checked)");
                    }

                }
                // Cells 4 and 5 hold only ids for the link, so they are hidden in header and data
                // rows alike and the columns stay aligned.
                e.Row.Cells[4].Visible = false;
                e.Row.Cells[5].Visible = false;
            }

        }
    }
    protected void GridView1_Sorting(object sender, GridViewSortEventArgs e)
    {
        string sql = "";
        // The base query and keyword filter are built again here because a non-empty Sqlsort
        // replaces GridViewBind's own query.
        sql = "select * from DB_Shoppro where " + "visible=false" + " and languages=" + info.languages("") + " ";
        if (re.replace(keyword.Value.ToString()) != "")
        {
            sql = sql + " and (proname like '%" + re.replace(keyword.Value.ToString()) + "%' or procode like '%" + re.replace(keyword.Value.ToString()) + "%')";
        }
        GridViewBind(sql + " order by " + e.SortExpression);
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The index maps directly because the items run 1..PageCount.
        GridView1.PageIndex = this.ddlCurrentPage.SelectedIndex;  //新页面索引
        GridViewBind("");
       
    }
    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        // Only the rows on the current page are scanned; DataKeys[i] gives the proid of Rows[i].
        for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            CheckBox box1 = (CheckBox)GridView1.Rows[i].FindControl("CheckBox1");
            if (box1.Checked)
            {
                // selectid "1" restores a checked product and "2" deletes it with the same set of
                // deletes as Bind. Any other value changes nothing, yet the success alert still
                // shows.
                if (selectid.Value.ToString() == "1")
                {
                    string sql = "update DB_Shoppro set visible=1  where proid=" + GridView1.DataKeys[i].Value + "";
                    access.DoSql(sql);
                }
                if (selectid.Value.ToString() == "2")
                {
                    string sql = "DELETE FROM DB_Shoppro where proid=" + GridView1.DataKeys[i].Value + ""; //删除产品表
                    access.DoSql(sql);
                    sql = "DELETE FROM DB_Shoppic where proid=" + GridView1.DataKeys[i].Value + ""; //删除图片表
                    access.DoSql(sql);
                    sql = "DELETE FROM DB_proshu where proid=" + GridView1.DataKeys[i].Value + ""; //删除属性表
                    access.DoSql(sql);
                    sql = "DELETE FROM DB_Memberprice where productid=" + GridView1.DataKeys[i].Value + ""; //删除会员价
                    access.DoSql(sql);
                    sql = "DELETE FROM DB_proxian where proid=" + GridView1.DataKeys[i].Value + "";//删除相关商品表
                    access.DoSql(sql);
                    sql = "DELETE FROM DB_proxian where proids=" + GridView1.DataKeys[i].Value + "";//删除相关商品表
                    access.DoSql(sql);
                    sql = "DELETE FROM DB_propei where proid=" + GridView1.DataKeys[i].Value + "";//删除配件表
                    access.DoSql(sql);
                    sql = "DELETE FROM DB_propei where proids=" + GridView1.DataKeys[i].Value + "";//删除配件表
                    access.DoSql(sql);
                    sql = "DELETE FROM DB_pronew where proid=" + GridView1.DataKeys[i].Value + "";//delete新品
                    access.DoSql(sql);
                    sql = "DELETE FROM DB_wholesale where proid=" + GridView1.DataKeys[i].Value + "";//delete批发
                    access.DoSql(sql);
                    sql = "DELETE FROM DB_sale where proid=" + GridView1.DataKeys[i].Value + "";
                    access.DoSql(sql);
                    sql = "DELETE FROM DB_comment where proid=" + GridView1.DataKeys[i].Value + "";
                    access.DoSql(sql);
                    sql = "DELETE FROM DB_topicpro where proid=" + GridView1.DataKeys[i].Value + "";
                    access.DoSql(sql);
                }
            }
        }
        // Alerts and then reloads the page without a postback, which clears the checkboxes.
        Response.Write("<script language=javascript>alert('更新成功!');window.location.href='goods_trash.aspx';</script>");
        Response.End();
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        // Rebinds with the current keyword; PageIndex is left as it was.
        GridViewBind("");
    }
}
