/*
 * Edits the extra fields of an existing DB_Shoppro row chosen by pid. Page_Load requires an admin
 * session and fills the form on the first request. ImageButton1_Click writes every field back in
 * one UPDATE and reloads the page with the same pid. Without pid, nothing is loaded and the save
 * does nothing.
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

public partial class priretra_product_goods_add03 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        ImageButton1.Attributes["onclick"] = "return clicka();";
        if (!IsPostBack && Request.QueryString["pid"] != null)
        {
            upbind();
        }
    }
    /// <summary>
    /// Reads the single row for pid. A missing row throws on Rows[0], and each (bool) cast throws
    /// InvalidCastException when the column holds DBNull.
    /// </summary>
    private void upbind()
    {
        string sql = "select top 1 * from DB_Shoppro where proid=" + Convert.ToInt32(Request.QueryString["pid"]);
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        proweight1.Value = dt.Rows[0]["proweight1"].ToString();
        // proweight2 is an HtmlSelect, so setting Value selects the option with the same value.
        proweight2.Value = dt.Rows[0]["proweight2"].ToString();
        proku1.Value = dt.Rows[0]["proku1"].ToString();
        proku2.Value = dt.Rows[0]["proku2"].ToString();
        proisnew1.Checked = (bool)dt.Rows[0]["proisnew1"];
        proisnew2.Checked = (bool)dt.Rows[0]["proisnew2"];
        proisnew3.Checked = (bool)dt.Rows[0]["proisnew3"];
        proisnew4.Checked = (bool)dt.Rows[0]["proisnew4"];
        proisshow.Checked = (bool)dt.Rows[0]["proisshow"];
        proisp.Checked = (bool)dt.Rows[0]["proisp"];
        prokey.Value = dt.Rows[0]["prokey"].ToString();
        promark.Text = dt.Rows[0]["promark"].ToString();
        proorder.Value = dt.Rows[0]["proorder"].ToString();
        // CheckBox1 to CheckBox5 map to proisnews1 to proisnews5 in the same order, matching the
        // UPDATE below.
        CheckBox1.Checked = (bool)dt.Rows[0]["proisnews1"];
        CheckBox2.Checked = (bool)dt.Rows[0]["proisnews2"];
        CheckBox3.Checked = (bool)dt.Rows[0]["proisnews3"];
        CheckBox4.Checked = (bool)dt.Rows[0]["proisnews4"];
        CheckBox5.Checked = (bool)dt.Rows[0]["proisnews5"];
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        if (Request.QueryString["pid"] != null)
        {
            // proorder, proku1 and proku2 go through Convert.ToInt32 while the SQL string is
            // built. Non-numeric input throws FormatException, so nothing is written. Checkbox
            // states are concatenated as True or False.
            string sql = "update DB_Shoppro set proorder=" + Convert.ToInt32(proorder.Value) + ",proweight1='" + re.replace(proweight1.Value) + "',proweight2='" + re.replace(proweight2.Value) + "',proku1=" + Convert.ToInt32(proku1.Value) + ",proku2=" + Convert.ToInt32(proku2.Value) + ",proisnew1=" + proisnew1.Checked + ",proisnew2=" + proisnew2.Checked + ",proisnew3=" + proisnew3.Checked + ",proisnew4=" + proisnew4.Checked + ",proisnews2=" + CheckBox2.Checked + ",proisnews1=" + CheckBox1.Checked + ",proisnews3=" + CheckBox3.Checked + ",proisnews4=" + CheckBox4.Checked + ",proisnews5=" + CheckBox5.Checked + ",proisshow=" + proisshow.Checked + ",proisp=" + proisp.Checked + ",prokey='" + re.replace(prokey.Value) + "',promark='" + re.replace(promark.Text) + "' where proid=" + Convert.ToInt32(Request.QueryString["pid"]) + "";
            access.DoSql(sql);
            // pid is URL-encoded into the redirect, so the reloaded page edits the same product.
            Response.Write("<script language='javascript'>alert('产品其它信息修改成功');window.location.href='goods_add03.aspx?pid=" + HttpUtility.UrlEncode(Request.QueryString["pid"]) + "';</script>");
            Response.End();
        }
    }
}
