/*
 * Admin page that edits the two rich-text columns procontent and procontenten of the DB_Shoppro
 * row whose proid is the pid query-string value. Page_Load sends the browser to login when there
 * is no Adminlogin session value, and ends the response when pid is present but not an integer. On
 * first load upbind fills FCKeditor1 and FCKeditor2, and the save button writes both values back
 * and reloads the page for the same pid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class priretra_product_goods_add02 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        int pid;
        if (Request.QueryString["pid"] != null && !int.TryParse(Request.QueryString["pid"], out pid))
        {
            Response.End();
        }
        ImageButton1.Attributes["onclick"] = "return clicka();";
        if (!IsPostBack)
        {
            if (Request.QueryString["pid"] != null)
            {
                upbind();
            }
        }
    }
    private void upbind()
    {
        string Sqlstr = "select procontent,procontenten from DB_Shoppro where proid=" + Request.QueryString["pid"];
        DataTable ds = new DataTable();
        ds = access.GreatDs(Sqlstr).Tables[0];
        FCKeditor1.Value = ds.Rows[0]["procontent"].ToString();
        FCKeditor2.Value = ds.Rows[0]["procontenten"].ToString();
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        if (Request.QueryString["pid"] != null)
        {
            string Sqlstr;
            // Single quotes are doubled so the editor HTML stays inside the SQL string literals;
            // pid has already passed the integer check in Page_Load.
            Sqlstr = "update DB_Shoppro set procontent='" + FCKeditor1.Value.Replace("'","''") + "',procontenten='" + FCKeditor2.Value.Replace("'", "''") + "' where proid=" + Request.QueryString["pid"] + "";
            access.DoSql(Sqlstr);
            Response.Write("<script language='javascript'>alert('产品详细描述修改成功');window.location.href='goods_add02.aspx?pid=" + HttpUtility.UrlEncode(Request.QueryString["pid"]) + "';</script>");
            Response.End();
        }
    }
}
