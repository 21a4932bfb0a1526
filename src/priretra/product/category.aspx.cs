/*
 * Renders the product category tree as nested HTML tables inside Label1, and carries out per-row
 * actions passed as action and cid in the query string. Page_Load turns away requests without an
 * admin session, writes the header row on the first request and starts Display at parent "0".
 * Display recurses through child categories in classorder order. At the end of each call it checks
 * the query string, runs the matching update or delete, and redirects. The checkbox group "chk"
 * and the "order_" + classid inputs written into each row are read back by ImageButton1_Click when
 * it saves the sort order.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class priretra_product_category : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without an admin session, the script sends the top window to the login page, and
        // Response.End stops the rest of the page.
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        // The return value of the client handler decides whether the image button posts back.
        // Returning false cancels the click.
        ImageButton1.Attributes["onclick"] = "return CheckSelect(chk);";
        // The header, the tree and the query-string actions run only on a non-postback request. A
        // click on ImageButton1 reaches its handler without rebuilding the tree.
        if (!IsPostBack)
        {
            //显示美化
            this.Label1.Text += "<table width='100%' border='1' cellpadding='0' cellspacing='0' bordercolor='#E2E7EB'><tr class='title01' bgcolor='#E2E7EB'><td width=5%><input id='Checkbox1' type='checkbox' name='chk' value='0' onClick='SelectCheckBox(chk,this)' /></td><td width=30%>";            
            this.Label1.Text += "分类名称";
            this.Label1.Text += "</td><td width=10%>是否显示</td><td width=12%>排序</td><td width=20%>操作</td></tr></table>";
            // Root categories have parentid 0. "|--" is the top-level prefix, and each deeper
            // level adds two non-breaking spaces in front of it.
            Display("0", "|--");
        }
    }
    /// <summary>
    /// Appends one row per category under parentid for the current language, ordered by classorder.
    /// For a category whose Amount is not "0", it then opens a wrapper row and calls itself for
    /// that category's children. For example, root A with children B and C gives A's row, then a
    /// tr_A wrapper holding B and C, each prefixed "&amp;nbsp;&amp;nbsp;|--".
    /// </summary>
    private void Display(String parentid, String space)
    {
        String sql = "Select * From DB_Productclass Where parentid =" + parentid + " and languages=" + info.languages("") + " Order By classorder";
        DataTable dtr = new DataTable();
        dtr = access.GreatDs(sql).Tables[0];
        if (dtr.Rows.Count > 0)
        {
            foreach (DataRow r in dtr.Rows)
            {
                // A non-zero Amount is treated as "has children": the name link toggles the tr_
                // wrapper through open_menu, and the tree descends. With Amount "0", the name
                // links to the edit page and the children of that row are not rendered.
                if (r["Amount"].ToString() != "0")
                {
                    this.Label1.Text += "<table width='100%' border='0' cellpadding='0' cellspacing='0'><tr><td width=5%><input id='Checkbox1' type='checkbox' name='chk' value=" + r["classid"].ToString() + " /></td><td align=left height=22 width=30%>" + space + "<a href='javascript:open_menu(tr_" + r["classid"].ToString() + ");'>";
                    this.Label1.Text += "" + r["classname"].ToString() + "";
                    this.Label1.Text += "</a></td>";
                    // visible is compared with "True", the string form of a boolean column. The
                    // yes image sends action yess, which sets visible to 0, and the no image sends
                    // noo, which sets it to 1, so each click flips the flag.
                    if (r["visible"].ToString() == "True")
                    {
                        this.Label1.Text += "<td width='10%'><a href='category.aspx?action=yess&amp;cid=" + r["classid"].ToString() + "'><img src='../images/yes.gif' border='0' /></a></td>";
                    }
                    else
                    {
                        this.Label1.Text += "<td width='10%'><a href='category.aspx?action=noo&amp;cid=" + r["classid"].ToString() + "'><img src='../images/no.gif' border='0' /></a></td>";
                    }
                    // The name order_<classid> is the key ImageButton1_Click uses to find this
                    // row's new sort value in the posted form.
                    this.Label1.Text += "<td width=12%><input id='Text1' type='text' name='order_" + r["classid"].ToString() + "' size='3' value='" + r["classorder"].ToString() + "' /></td>";
                    this.Label1.Text += "<td width=20%><a href='category_add.aspx?cid=" + r["classid"].ToString() + "'>编辑</a>";
                    // Category ids 267 and 268 get an edit link but no remove link.
                    if (r["classid"].ToString() != "267" && r["classid"].ToString() != "268")
                    {
                        this.Label1.Text += "|<a href='category.aspx?action=del&amp;cid=" + r["classid"].ToString() + "'>移除</a>";
                    }
                    this.Label1.Text += "</td></tr></table>";
                    // The wrapper row id tr_<classid> is what open_menu receives. The children are
                    // rendered inside this cell by the recursive call.
                    this.Label1.Text += "<table  width='100%' border='0' cellpadding='0' cellspacing='0'><tr id='tr_" + r["classid"].ToString() + "' style='display:; '><td>";
                    Display(r["classid"].ToString(), "&nbsp;&nbsp;" + space);
                    this.Label1.Text += "</td></tr></table>";
                }
                else
                {
                    // Same row layout as the branch above, but without the toggle link and without
                    // recursion.
                    this.Label1.Text += "<table width='100%' border='0' cellpadding='0' cellspacing='0'><tr><td width=5%><input id='Checkbox1' type='checkbox' name='chk' value=" + r["classid"].ToString() + " /></td><td align=left height=22 width=30%>" + space + "";
                    this.Label1.Text += "<a href='category_add.aspx?cid=" + r["classid"].ToString() + "'>" + r["classname"].ToString() + "</a>";
                    if (r["visible"].ToString() == "True")
                    {
                        this.Label1.Text += "<td width='10%'><a href='category.aspx?action=yess&amp;cid=" + r["classid"].ToString() + "'><img src='../images/yes.gif' border='0' /></a></td>";
                    }
                    else
                    {
                        this.Label1.Text += "<td width='10%'><a href='category.aspx?action=noo&amp;cid=" + r["classid"].ToString() + "'><img src='../images/no.gif' border='0' /></a></td>";
                    }
                    this.Label1.Text += "<td width=12%><input id='Text1' type='text' name='order_" + r["classid"].ToString() + "' size='3' value='" + r["classorder"].ToString() + "' /></td>";
                    this.Label1.Text += "<td width=20%><a href='category_add.aspx?cid=" + r["classid"].ToString() + "'>编辑</a>";
                    if (r["classid"].ToString() != "267" && r["classid"].ToString() != "268")
                    {
                        this.Label1.Text += "|<a href='category.aspx?action=del&amp;cid=" + r["classid"].ToString() + "'>移除</a>";
                    }
                    this.Label1.Text += "</td></tr></table>";

                }
            }
        }
        {
         //访问参数
            if (Request.QueryString["action"] != null && Request.QueryString["cid"] != null)
            {
                string strid;
                string sql1;
                // The IN list starts with "0" and has whatever re.returntype returns for cid and
                // the language appended, so the list is never empty.
                strid = "0" ;
                // Convert.ToInt32 throws FormatException on a non-numeric cid before any SQL runs.
                strid += re.returntype("", Convert.ToInt32(Request.QueryString["cid"]).ToString(), info.languages(""));
                if (Request.QueryString["action"].ToString() == "del")
                {
                    // The parent's amount is decremented first, while the row still exists. After
                    // the delete, the subselect would find no parentid.
                    sql1 = "update DB_Productclass set amount=amount-1 where classid in (select parentid from DB_Productclass where classid=" + Convert.ToInt32(Request.QueryString["cid"]) + ")";
                    access.DoSql(sql1);
                    // The category rows in strid are deleted, and then the products whose typeid
                    // is in the same list.
                    sql1 = "delete From DB_Productclass Where classid in (" + strid + ")";
                    access.DoSql(sql1);
                    sql1 = "delete From DB_Product Where typeid in (" + strid + ")";
                    access.DoSql(sql1);
                }
                // yes and no set ishead to 0 and 1, and yess and noo set visible. Any other action
                // value changes nothing but still redirects.
                if (Request.QueryString["action"].ToString() == "yes")
                {
                    sql1 = "update  DB_Productclass set ishead=0 Where classid=" + Convert.ToInt32(Request.QueryString["cid"]) + "";
                    access.DoSql(sql1);
                   
                }
                if (Request.QueryString["action"].ToString() == "no")
                {
                    sql1 = "update  DB_Productclass set ishead=1 Where classid=" + Convert.ToInt32(Request.QueryString["cid"]) + "";
                    access.DoSql(sql1);
                }
                if (Request.QueryString["action"].ToString() == "yess")
                {
                    sql1 = "update  DB_Productclass set visible=0 Where classid=" + Convert.ToInt32(Request.QueryString["cid"]) + "";
                    access.DoSql(sql1);
                }
                if (Request.QueryString["action"].ToString() == "noo")
                {
                    sql1 = "update  DB_Productclass set visible=1 Where classid=" + Convert.ToInt32(Request.QueryString["cid"]) + "";
                    access.DoSql(sql1);
                }

                // The redirect drops the query string so that reloading the page does not repeat
                // the action. Response.End stops any further tree output.
                Response.Write("<script language=javascript>window.location.href='category.aspx';</script>");
                Response.End();
            }
        }
    }
    /// <summary>
    /// Request.Form["chk"] holds the values of every checked box, joined by commas. The header box
    /// has value 0 and is skipped.
    /// </summary>
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string idstr = Request.Form["chk"];
        if (idstr.ToString() != "")
        {
            string id, order, sqlstr;
            string[] idc;
            Char[] idc1 = { ',' };
            idc = idstr.Split(idc1);
            // All rows are validated before any update runs. For example, with chk="0,12,15",
            // order_12="3" and order_15="x", the alert fires and neither row changes.
            for (int i = 0; i <= idc.Length - 1; i++)
            {
                int n;
                if (idc[i].ToString() != "0" && !int.TryParse(Request.Form["order_" + idc[i]], out n))
                {
                    Response.Write("<script language=javascript>alert('排序须为数字!');history.back();</script>");
                    Response.End();
                }
            }
            // Second pass: every checked id now has a numeric order, and each is written with its
            // own UPDATE.
            for (int i = 0; i <= idc.Length - 1; i++)
            {
                if (idc[i].ToString() != "0")
                {
                    order = Request.Form["order_" + idc[i]];
                    sqlstr = "update DB_Productclass set classorder=" + Convert.ToInt32(order) + " Where classid =" + Convert.ToInt32(idc[i]) + "";
                    access.DoSql(sqlstr);
                }
            }
            // The success alert, followed by a reload that rebuilds the tree in the new order.
            Response.Write("<script language=javascript>alert('更新成功!');window.location.href='category.aspx';</script>");
            Response.End();
        }
    }
}
