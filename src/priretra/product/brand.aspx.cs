/*
 * Admin page that lists the DB_Pinpai rows for the current language in a paged, sortable GridView.
 * From it the user can flip a row's visible flag, delete rows, or save new pinpaiorder values.
 * Page_Load sends the browser to the login page when there is no Adminlogin session value. On
 * first load it binds the grid and runs Bind, which acts on the action and pinpaiid query-string
 * values that GridView1_RowDataBound writes into each row's link. The pager buttons and the
 * drop-down set GridView1.PageIndex and then rebind, and the two image buttons act on rows whose
 * CheckBox1 is ticked before reloading brand.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class priretra_brand : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            // The script replaces the top window, so a page shown inside a frame sends the whole
            // frameset to login, and Response.End stops the rest of Page_Load from running.
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        // The postback goes ahead only when CheckSelect returns a true value; the second argument
        // tells it which operation the button asks for.
        ImageButton1.Attributes["onclick"] = "return CheckSelect(true,'del');";
        ImageButton2.Attributes["onclick"] = "return CheckSelect(true,'update');";
        if (!IsPostBack)
        {
            // Binding happens on first load only; on postbacks the grid keeps its view state until
            // a handler calls GridViewBind again.
            GridViewBind("");
            Bind();
        }
    }
    /// <summary>
    /// Acts only when action is present and pinpaiid parses as an int, and only the parsed int goes
    /// into the SQL. action=yes sets visible to 0, no sets it to 1, and del deletes the row. Any
    /// other action changes nothing but still redirects.
    /// </summary>
    private void Bind()
    {
        int pinpaiid;
        if (Request.QueryString["pinpaiid"] != null && Request.QueryString["action"] != null && int.TryParse(Request.QueryString["pinpaiid"], out pinpaiid))
        {
            string Sqlstr;
            if (Request.QueryString["action"].ToString() == "yes")
            {
                Sqlstr = "update DB_pinpai set visible=0 where pinpaiid=" + pinpaiid.ToString() + "";
                access.DoSql(Sqlstr);
            }
            if (Request.QueryString["action"].ToString() == "no")
            {
                Sqlstr = "update DB_pinpai set visible=1 where pinpaiid=" + pinpaiid.ToString() + "";
                access.DoSql(Sqlstr);
            }
            if (Request.QueryString["action"].ToString() == "del")
            {
                Sqlstr = "delete from DB_pinpai where pinpaiid=" + pinpaiid.ToString() + "";
                access.DoSql(Sqlstr);
            }
            // The redirect drops the query string, so reloading the page does not run the action
            // again.
            Response.Write("<script language='javascript'>window.location.href='brand.aspx';</script>");
            Response.End();
        }
    }
    /// <summary>
    /// Runs Sqlsort as the full query when it is non-empty, or the default language query
    /// otherwise. It then binds the result and refreshes the labels, pager buttons and page
    /// drop-down from the grid's PageIndex and PageCount.
    /// </summary>
    private void GridViewBind(string Sqlsort)
    {
        string SqlStr = "select * from DB_Pinpai where languages=" + info.languages("") + "";        
        DataTable ds = new DataTable();
        ds = access.GreatDs(Sqlsort != "" ? Sqlsort : SqlStr).Tables[0];
        GridView1.DataSource = ds.DefaultView;
        GridView1.DataBind();
        LblCurrentIndex.Text = "当前第 " + (GridView1.PageIndex + 1).ToString() + "页";
        LblPageCount.Text = "共 " + GridView1.PageCount.ToString() + "页";
        LblRecordCount.Text = "总计 " + ds.Rows.Count.ToString() + "个记录";
        // With no rows, all pager buttons and labels are hidden; with a single page only the four
        // buttons are hidden and the labels stay.
        if (ds.Rows.Count == 0)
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
        btnFirst.CommandName = "1";
        // CommandNames hold one-based page numbers. Example: PageIndex 1 of 3 pages gives First
        // "1", Prev "1", Next "3" and Last "3".
        btnPrev.CommandName = (GridView1.PageIndex == 0) ? "1" : GridView1.PageIndex.ToString();
        btnNext.CommandName = (GridView1.PageCount == 1) ? GridView1.PageCount.ToString() : (GridView1.PageIndex + 2).ToString();
        btnLast.CommandName = GridView1.PageCount.ToString();
        // The list is rebuilt on each bind so it matches PageCount; item i-1 holds page i, so
        // SelectedIndex equals the zero-based PageIndex.
        ddlCurrentPage.Items.Clear();
        for (int i = 1; i <= GridView1.PageCount; i++)
        {
            ddlCurrentPage.Items.Add(i.ToString());
        }
        ddlCurrentPage.SelectedIndex = GridView1.PageIndex;
    }
    protected void PagerButtonClick(object sender, EventArgs e)
    {
        // Subtracting one turns the one-based CommandName set in GridViewBind back into a
        // zero-based index.
        GridView1.PageIndex = Convert.ToInt32(((LinkButton)sender).CommandName) - 1;
        GridViewBind("");
    }
    /// <summary>
    /// Cell 4 is expected to hold the visible value as True or False and cell 5 the pinpaiid. Rows
    /// without a CheckBox1 control are left unchanged.
    /// </summary>
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.Header || e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Cells[0].Width = 5;            
            CheckBox chkSelect = new CheckBox();
            chkSelect = (CheckBox)e.Row.FindControl("CheckBox1");
            if (chkSelect != null)
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    e.Row.Cells[1].Width = 180;
                    // A visible row links with action=yes, which Bind turns into visible=0, so
                    // each click flips the flag.
                    if (e.Row.Cells[4].Text == "True")
                    {
                        e.Row.Cells[4].Text = "<a href=brand.aspx?action=yes&amp;pinpaiid=" + e.Row.Cells[5].Text + "><img src='../images/yes.gif' border='0' /></a>";
                    }
                    else
                    {
                        e.Row.Cells[4].Text = "<a href=brand.aspx?action=no&amp;pinpaiid=" + e.Row.Cells[5].Text + "><img src='../images/no.gif' border='0' /></a>";
                    }
                    // The row's background colour is read at bind time, so mouseout restores the
                    // colour the row had when it was bound.
                    e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=\"" + e.Row.Style["BACKGROUND-COLOR"] + "\"");
                    e.Row.Attributes.Add("onmouseover", "this.style.backgroundColor=\"#efefef\"");
                }
                else if (e.Row.RowType == DataControlRowType.Header)
                {
                    chkSelect.Attributes.Add("onclick", "SelectAll(this.checked)");
                }
                // Cell 5 is hidden only after its text has gone into the link, so the id still
                // drives the toggle without showing.
                e.Row.Cells[5].Visible = false;
            }        
        }
    }
    /// <summary>
    /// Sorting passes the full query with an order by clause. Later paging calls GridViewBind with
    /// an empty string and so falls back to the unsorted query.
    /// </summary>
    protected void GridView1_Sorting(object sender, GridViewSortEventArgs e)
    {
        string str = "";
        str = "select * from DB_Pinpai where languages=" + info.languages("") + "";
        GridViewBind(str + " order by " + e.SortExpression);
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The drop-down index equals the zero-based page index because GridViewBind fills it with
        // pages 1 to PageCount in order.
        GridView1.PageIndex = ddlCurrentPage.SelectedIndex;
        GridViewBind("");
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        // Rows[i] and DataKeys[i] refer to the same displayed row, and the data key value is used
        // as the pinpaiid to delete.
        for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            CheckBox cb = (CheckBox)GridView1.Rows[i].FindControl("CheckBox1");
            if (cb.Checked)
            {
                string sqlstr = "DELETE FROM DB_pinpai where pinpaiid=" + GridView1.DataKeys[i].Value + "";
                access.DoSql(sqlstr);
            }
        }        
        Response.Write("<script language=javascript>window.location.href='brand.aspx';</script>");
        Response.End();
    }
    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        // This first pass checks every ticked row before any write. One order value that fails to
        // parse after re.replace stops the whole save with an alert and history.back(), and no row
        // is changed.
        for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            int n;
            if (((CheckBox)GridView1.Rows[i].FindControl("CheckBox1")).Checked && !int.TryParse(re.replace(((TextBox)GridView1.Rows[i].FindControl("TextBox1")).Text), out n))
            {
                Response.Write("<script language=javascript>alert('排序必须是数字!');history.back();</script>");
                Response.End();
            }
        }
        // The second pass writes the parsed int for each ticked row; unticked rows are skipped
        // even when their text box was edited.
        for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            CheckBox cb = (CheckBox)GridView1.Rows[i].FindControl("CheckBox1");
            TextBox tb = (TextBox)GridView1.Rows[i].FindControl("TextBox1");
            int pinpaiorder;
            if (cb.Checked && int.TryParse(re.replace(tb.Text), out pinpaiorder))
            {
                string sqlstr = "update DB_pinpai set pinpaiorder=" + pinpaiorder.ToString() + "  where pinpaiid=" + GridView1.DataKeys[i].Value + "";
                access.DoSql(sqlstr);
            }
        }
        Response.Write("<script language=javascript>alert('更新成功!');window.location.href='brand.aspx';</script>");
        Response.End();        
    }
}
