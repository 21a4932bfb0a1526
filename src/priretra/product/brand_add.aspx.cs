/*
 * Adds or edits one brand row in DB_Pinpai. Every request without an admin session is sent to the
 * login page. On first load with a pid, the form is filled from that row. Button1 uploads a logo
 * file and puts the result into the logo field. ImageButton1 then saves the form as an update when
 * pid is present or an insert when it is not, and redirects to brand.aspx.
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

public partial class priretra_product_brand_add : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Response.End stops the request here, so nothing below runs for a visitor without an
        // admin session.
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        // The client-side CheckFrm runs before the postback, and a false return cancels the save
        // click.
        ImageButton1.Attributes["onclick"] = "return CheckFrm()";
        // Fields are filled only on first load, so a postback keeps the values the user edited.
        if (!IsPostBack)
        {
            if (Request.QueryString["pid"] != null)
                upbind();
        }
    }

    #region 数据绑定
    private void upbind()
    {
        // The pid must match a row, because Rows[0] is read below without checking the count.
        string sql = "select top 1 * from DB_Pinpai where pinpaiid=" + SqlNumber(Request.QueryString["pid"]);
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        pinpainame.Value = dt.Rows[0]["pinpainame"].ToString();
        pinpaiurl.Value = dt.Rows[0]["pinpaiurl"].ToString();
        pinpaiorder.Value = dt.Rows[0]["pinpaiorder"].ToString();
        pinpailogo.Text = dt.Rows[0]["pinpailogo"].ToString();
        // Stored content marks line breaks as <br/>, and they are turned back into newlines for
        // the text box.
        pinpaicontent.Text = dt.Rows[0]["pinpaicontent"].ToString().Replace("<br/>", "\n");
        // The cast requires visible to hold a boolean; a DBNull value would make the cast throw.
        CheckBox1.Checked = (bool)dt.Rows[0]["visible"];
    }
    #endregion

    #region 上传图片
    protected void Button1_Click(object sender, EventArgs e)
    {
        string photoupload;
        upload up = new upload();
        photoupload = up.Up(file1, "../../uploadfile/product/");
        // The returned string is a numeric code that indexes up.Resup for the message written out;
        // only code "0" copies up.s into the logo field.
        Response.Write(up.Resup[Convert.ToInt32(photoupload)]);
        if (photoupload == "0")
        {
            pinpailogo.Text = up.s;
        }
    }
    #endregion

    #region 提交数据
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string sql;
        // The presence of pid alone decides between update and insert.
        if (Request.QueryString["pid"] != null)
        {
            // The order value is passed separately to DoSql for the ? placeholder, while Checked
            // is concatenated as the text True or False.
            sql = "update DB_Pinpai set pinpainame='" + re.replace(pinpainame.Value) + "',pinpaiorder=?,visible=" + CheckBox1.Checked + ",pinpaicontent='" + re.replace(pinpaicontent.Text) + "',pinpailogo='" + re.replace(pinpailogo.Text) + "',pinpaiurl='" + re.replace(pinpaiurl.Value) + "' where pinpaiid=" + SqlNumber(Request.QueryString["pid"]) + "";
            access.DoSql(sql, pinpaiorder.Value);
            Response.Write("<script language='javascript'>alert('商品品牌修改成功');window.location.href='brand.aspx';</script>");
            Response.End();
        }
        else
        {
            sql = "insert into DB_Pinpai (pinpainame,pinpaiurl,pinpailogo,pinpaicontent,pinpaiorder,visible,languages) values ('" + re.replace(pinpainame.Value) + "','" + re.replace(pinpaiurl.Value) + "','" + re.replace(pinpailogo.Text) + "','" + re.replace(pinpaicontent.Text) + "',?," + CheckBox1.Checked + "," + info.languages("") + ")";
            access.DoSql(sql, pinpaiorder.Value);
            Response.Write("<script language='javascript'>alert('商品品牌添加成功');window.location.href='brand.aspx';</script>");
            Response.End();
        }

    }
    #endregion

    /// <summary>
    /// Returns the digits of a parsed long or "0", e.g. "12" gives "12", " 7 " gives "7", while
    /// "12abc" or null gives "0", which matches no row.
    /// </summary>
    private static string SqlNumber(string value)
    {
        long number;
        return long.TryParse(value, out number) ? number.ToString() : "0";
    }
}
