/*
 * Adds a new product category or edits an existing one. Page_Load requires an admin session, fills
 * the parent dropdown typeidc from the root down and, when cid is present, loads that category
 * into the form. ImageButton1_Click first adjusts the amount counters of the affected parents,
 * then updates the cid row or inserts a new row for the current language. Button1_Click uploads an
 * image on its own and places the resulting path in classpic, which the next save writes.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class priretra_product_category_add : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        ImageButton1.Attributes["onclick"] = "return CheckFrm()";
        if (!IsPostBack)
        {
            // Display runs before upbind so that the parent options already exist when upbind sets
            // SelectedValue.
            Display("0", "|--");
            if (Request.QueryString["cid"] != null)
            {
                upbind();
            }
        }
    }
    /// <summary>
    /// Loads the cid row into the form. A cid with no matching row makes Rows[0] throw
    /// IndexOutOfRangeException.
    /// </summary>
    private void upbind()
    {
        string sql = "select top 1 * from DB_Productclass where classid=" + Convert.ToInt32(Request.QueryString["cid"]);
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        typeidc.SelectedValue = dt.Rows[0]["parentid"].ToString();
        classname.Value = dt.Rows[0]["classname"].ToString();
        classorder.Value = dt.Rows[0]["classorder"].ToString();
        classpcs.Value = dt.Rows[0]["classpcs"].ToString();
        classkey.Value = dt.Rows[0]["classkey"].ToString();
        FCKeditor1.Value = dt.Rows[0]["classcontent"].ToString();
        // visible and ishead are cast straight to bool. A DBNull value throws
        // InvalidCastException.
        CheckBox1.Checked = (bool)dt.Rows[0]["visible"];
        CheckBox2.Checked = (bool)dt.Rows[0]["ishead"];
        classpic.Text = dt.Rows[0]["classpic"].ToString();
    }
    /// <summary>
    /// Adds one option per category, with the classid trimmed as its value, and recurses into
    /// children. Each level adds "|-" in front, so root A appears as "|--A" and its child B as
    /// "|-|--B".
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
                typeidc.Items.Add(new ListItem(space + "" + r["classname"].ToString() + "", r["classid"].ToString().Trim()));
                Display(r["classid"].ToString(), "|-" + space);
            }
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string classtypeid;
        if (typeidc.SelectedItem.Value.ToString() != "0")
        {
            classtypeid = typeidc.SelectedItem.Value.ToString();
        }
        else
        {
            classtypeid = "0";
        }
        // Amount bookkeeping. A new category under a parent adds 1 to that parent. An edit that
        // changes the parent adds 1 to the new parent and subtracts 1 from the old one. For
        // example, moving a category from parent 5 to 8 gives 8 +1 and 5 -1. A new root category
        // changes no counter.
        if (classtypeid.ToString() != "0" || Request.QueryString["cid"] != null)
        {
            string sql;
            if (Request.QueryString["cid"] != null)
            {
                string sql1 = "select top 1 * from DB_Productclass where classid=" + Convert.ToInt32(Request.QueryString["cid"]);
                DataTable dt = new DataTable();
                dt = access.GreatDs(sql1).Tables[0];
                if (dt.Rows[0]["parentid"].ToString() != classtypeid.ToString())
                {
                    sql = "update DB_Productclass set amount=amount+1 where classid=" + classtypeid.ToString() + "";
                    access.DoSql(sql);
                    sql = "update DB_Productclass set amount=amount-1 where classid=" + dt.Rows[0]["parentid"].ToString() + "";
                    access.DoSql(sql);
                }
            }
            else
            {
                sql = "update DB_Productclass set amount=amount+1 where classid=" + classtypeid.ToString() + "";
                access.DoSql(sql);
            }
        }
        string sq;
        if (Request.QueryString["cid"] != null)
        {
            // The booleans are concatenated as True or False. Single quotes in the editor content
            // are doubled. Convert.ToInt32 on classorder throws on non-numeric text before the
            // update runs, but by then the amount updates above have already executed.
            sq = "update DB_Productclass set parentid=" + classtypeid.ToString() + ",classpic='" + re.replace(classpic.Text) + "',classname='" + re.replace(classname.Value) + "',classorder=" + Convert.ToInt32(classorder.Value) + ",visible=" + CheckBox1.Checked + ",classcontent='" + FCKeditor1.Value.Replace("'", "''") + "',classpcs='" + re.replace(classpcs.Value) + "',ishead=" + CheckBox2.Checked + ",classkey='" + re.replace(classkey.Value) + "' where classid=" + Convert.ToInt32(Request.QueryString["cid"]) + "";
            access.DoSql(sq);
            Response.Write("<script language='javascript'>alert('产品类别修改成功');window.location.href='category.aspx';</script>");
            Response.End();
        }
        else
        {
            // The new row gets the current language so that it appears in the language-filtered
            // trees on both pages.
            sq = "insert into DB_Productclass (parentid,classname,classorder,visible,classcontent,classpcs,ishead,classkey,classpic,languages) values (" + classtypeid.ToString() + ",'" + re.replace(classname.Value) + "'," + Convert.ToInt32(classorder.Value) + "," + CheckBox1.Checked + ",'" + FCKeditor1.Value.Replace("'", "''") + "','" + re.replace(classpcs.Value) + "'," + CheckBox2.Checked + ",'" + re.replace(classkey.Value) + "','" + re.replace(classpic.Text) + "'," + info.languages("") + ")";
            access.DoSql(sq);
            Response.Write("<script language='javascript'>alert('产品类别添加成功');window.location.href='category.aspx';</script>");
            Response.End();
        }
    }
    /// <summary>
    /// up.Up returns a string that is used as an index into up.Resup, and the matching message is
    /// written out. Only when the result is "0" is up.s copied into classpic.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        string photoupload;
        upload up = new upload();
        photoupload = up.Up(file1, "../../uploadfile/product/");
        Response.Write(up.Resup[Convert.ToInt32(photoupload)]);
        if (photoupload == "0")
        {
            classpic.Text = up.s;
        }
    }
}
