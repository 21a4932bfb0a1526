using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class priretra_product_goods_type_add : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        if (!IsPostBack)
        {
            if (Request.QueryString["sid"] != null)
                upbind();
        }
    }

    #region 数据绑定
    /// <summary>
    /// Lists the values of attribute type sid. With action=del it deletes one value, then redirects
    /// back to the same sid.
    /// </summary>
    private void upbind()
    {
        string sql = "select * from DB_Shuxinvalue where shuxinid=" + SqlNumber(Request.QueryString["sid"]) + "";
        DataSet ds = new DataSet();
        ds = access.GreatDs(sql);
        DataList1.DataSource = ds;
        DataList1.DataBind();
        if (Request.QueryString["sid"] != null && Request.QueryString["action"] != null)
        {
            if (Request.QueryString["action"].ToString() == "del")
            {
                // A missing or non-numeric shuxinvalueid becomes 0. The delete is not limited to
                // sid.
                string sqlc = "delete from DB_Shuxinvalue where shuxinvalueid=" + SqlNumber(Request.QueryString["shuxinvalueid"]) + "";
                access.DoSql(sqlc);

            }
            Response.Write("<script language='javascript'>window.location.href='goods_type_add.aspx?sid=" + HttpUtility.UrlEncode(Request.QueryString["sid"]) + "';</script>");
            Response.End();

        }
    }
    #endregion

    #region 提交数据
    /// <summary>
    /// Updates come before inserts so the new rows are not overwritten. Empty items between commas
    /// are skipped.
    /// </summary>
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string str = Request.Form["text"];
        string[] temp1;
        int i;
        char[] charSeparator = new char[] { ',' };
        temp1 = str.Split(charSeparator);
        upcontent();
        for (i = 0; i < temp1.Length; i++)
        {
            if (temp1[i].ToString() != "")
            {
                AddValue(temp1[i]);
               
            }
        }
        Response.Write("<script language='javascript'>alert('更新成功');window.location.href='goods_type_add.aspx?sid=" + HttpUtility.UrlEncode(Request.QueryString["sid"]) + "';</script>");
        Response.End();
    }


    private void AddValue(string str)
    {
        string sql;
        sql = "insert into DB_Shuxinvalue(shuxinname,shuxinid) values('" + SqlText(str.ToString()) + "'," + SqlNumber(Request.QueryString["sid"]) + ")";

        access.DoSql(sql);
    }

    private void upcontent()
    {

        string sql;
        string strSql = "select * from DB_Shuxinvalue order by shuxinvalueid asc";
        DataTable dt = new DataTable();
        dt = access.GreatDs(strSql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                // Rows of every type are read, but the shuxinid condition limits the update to the
                // current sid. A missing content_ field gives SqlText(null), which concatenates as
                // empty, so the name becomes ''.
                sql = "update [DB_Shuxinvalue] set [shuxinname]='" + SqlText(Request.Form["content_" + dr["shuxinvalueid"].ToString() + ""]) + "' where shuxinvalueid=" + dr["shuxinvalueid"].ToString() + " and shuxinid=" + SqlNumber(Request.QueryString["sid"]) + "";
                access.DoSql(sql);
            }
        }
    }

    #endregion

    /// <summary>
    /// Any input that does not parse as a long, including null, becomes "0". "abc" gives "0"; " 12"
    /// gives "12".
    /// </summary>
    private static string SqlNumber(string value)
    {
        long number;
        return long.TryParse(value, out number) ? number.ToString() : "0";
    }

    /// <summary>
    /// Doubles single quotes. Null stays null, which string concatenation treats as empty.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

}
