/*
 * Lets a logged-in administrator set prices, points, stock and brand for several products at once,
 * the products being the comma-separated ids in the pid query string. On the first load Bind lists
 * the product names and builds an HTML form into two labels, with one price box per member rank
 * from DB_memberank. On submit ImageButton1_Click reads those inputs back from Request.Form by
 * name. It writes the same values to every listed product and to that product's existing member
 * price rows. The Sql helpers turn request text into numeric literals before it is joined into SQL
 * text.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class priretra_product_goods_batch_select_add02 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without the admin session, the top frame is sent to the login page and Response.End
        // stops the rest of the request.
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>"); Response.End();
        }
        // The return value of the client-side clicks() function decides whether this button's
        // click goes on to submit.
        ImageButton2.Attributes["onclick"] = "return clicks()";
        // Bind runs only on the first request; on postback the click handler works from the posted
        // form instead.
        if (!IsPostBack)
        {
            Bind();
        }
        
    }

    /// <summary>
    /// Returns the value as an integer literal, or "0" when it does not parse: "12" gives "12" and
    /// "12a" gives "0".
    /// </summary>
    private static String SqlInt(String value)
    {
        int id;
        return int.TryParse(value, out id) ? id.ToString() : "0";
    }

    /// <summary>
    /// Parses with invariant culture and NumberStyles.Number, so "1,234.5" becomes "1234.5"; empty,
    /// null or unparsable input becomes "0".
    /// </summary>
    private static String SqlNumber(String value)
    {
        decimal number;
        return decimal.TryParse(value, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out number) ? number.ToString(System.Globalization.CultureInfo.InvariantCulture) : "0";
    }

    /// <summary>
    /// Keeps only the parts that parse as integers, so "3,x,5" gives "3,5"; if no part survives it
    /// returns "0", which keeps the IN list from being empty.
    /// </summary>
    private static String SqlIdList(String value)
    {
        StringBuilder ids = new StringBuilder();
        foreach (String part in value.Split(','))
        {
            int id;
            if (int.TryParse(part, out id))
            {
                if (ids.Length > 0) ids.Append(",");
                ids.Append(id);
            }
        }
        return ids.Length > 0 ? ids.ToString() : "0";
    }

    private void Bind()
    {
        Labelname.Text = "<table width='98%' border='0' cellpadding='0' cellspacing='1'><tr bgcolor='#E2E7EB'><td align='left' class='title01' height='25'>商品名称</td></tr>";
        String sqlz = "Select * From DB_Shoppro where proid in ("+SqlIdList(Request.QueryString["pid"].ToString())+")";
        DataTable dtz = new DataTable();
        dtz = access.GreatDs(sqlz).Tables[0];
        if (dtz.Rows.Count > 0)
        {
            Labelname.Text+= "<tr><td>";
            // Product names are only displayed, each followed by a comma.
            foreach (DataRow drz in dtz.Rows)
            {
                Labelname.Text += drz["proname"].ToString()+",";
            }
            Labelname.Text += "</td></tr>";
        
        }
        Labelname.Text += "</table>";
        // Header columns must match the order of the input cells built below: market price, shop
        // price, one column per rank, then the two point fields, stock and brand.
        Labelcontent.Text = "<table width='98%' border='0' cellpadding='0' cellspacing='1'><tr bgcolor='#E2E7EB'><td align='left' class='title01'>市场价格</td><td align='left' class='title01'>本店价格</td>";
        String sql = "Select * From DB_memberank";
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            { 
                Labelcontent.Text+= "<td align='left' class='title01'>"+dr["rank"].ToString()+"</td>";
            }
        
        }
        Labelcontent.Text += "<td align='left' class='title01'>积分购买</td><td align='left' class='title01'>赠送积分</td><td align='left' class='title01'>库存</td><td align='left' class='title01'>品牌</td></tr>";
       

        if (Request.QueryString["pid"] != null)
        {
            // These inputs are literal HTML inside the label text, so they are read back through
            // Request.Form by name rather than as server controls.
            Labelcontent.Text += "<td><input id='proprice3' name='proprice3' runat='server' size='2' /></td>";
            Labelcontent.Text += "<td><input id='proprice1' name='proprice1' runat='server' size='2' /></td>";
            sql = "Select * From DB_memberank";
            DataTable dt1 = new DataTable();
            dt1 = access.GreatDs(sql).Tables[0];
            if (dt1.Rows.Count > 0)
            {
                foreach (DataRow dr1 in dt1.Rows)
                {
                    // Each rank's input is named proprice2_ plus its rankid, which is the name the
                    // click handler looks up for that rank.
                    Labelcontent.Text += "<td><input id='proprice2_" + dr1["rankid"].ToString() + "' name='proprice2_" + dr1["rankid"].ToString() + "' runat='server' size='2' value='0' /></td>";
                }

            }
            Labelcontent.Text += "<td><input id='proscore2' name='proscore2' runat='server' size='2' /></td>";
            Labelcontent.Text += "<td><input id='proscore1' name='proscore1' runat='server' size='2' /></td>";
            Labelcontent.Text += "<td><input id='proku1' name='proku1' runat='server' size='2' /></td>";
            // Option value 0 is the unselected choice, and it is saved as brand 0 if left
            // unchanged.
            Labelcontent.Text += "<td><select name='propinpai' id='propinpai' runat='server'><option value='0'>请选择</option>";
            sql = "Select * From DB_pinpai where visible=true";
            DataTable dt2 = new DataTable();
            dt2 = access.GreatDs(sql).Tables[0];
            if (dt2.Rows.Count > 0)
            {
                foreach (DataRow dr2 in dt2.Rows)
                {
                    Labelcontent.Text += "<option value='" + dr2["pinpaiid"].ToString() + "'>" + dr2["pinpainame"].ToString() + "</option>";
                }

            }
            Labelcontent.Text += "</select></td></tr>";
        }
        Labelcontent.Text += "</table>";
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        if (Request.QueryString["pid"] != null)
        {
            String pid = Request.QueryString["pid"].ToString();
            String sql;
            String[] pidArr = pid.Split(',');
            for (int i = 0; i < pidArr.Length; i++)
            {
                // Empty entries and the id 0 are skipped.
                if (pidArr[i].ToString() != "0" && pidArr[i].ToString() != "")
                {
                    // Every selected product receives the same posted values, and a blank field is
                    // written as 0 by SqlNumber.
                    sql = "update DB_Shoppro set proprice3=" + SqlNumber(Request.Form["proprice3"]) + ",proprice1=" + SqlNumber(Request.Form["proprice1"]) + ",proscore1=" + SqlNumber(Request.Form["proscore1"]) + ",proscore2=" + SqlNumber(Request.Form["proscore2"]) + ",proku1=" + SqlNumber(Request.Form["proku1"]) + ",propinpai=" + SqlNumber(Request.Form["propinpai"]) + " where proid=" + SqlInt(pidArr[i]) + "";
                    access.DoSql(sql);
                    String sql1 = "Select * From DB_memberprice where productid="+SqlInt(pidArr[i])+"";
                    DataTable dt1 = new DataTable();
                    dt1 = access.GreatDs(sql1).Tables[0];
                    // Only member price rows that already exist for the product are updated; no
                    // row is added for a rank that lacks one.
                    if (dt1.Rows.Count > 0)
                    {
                        foreach (DataRow dr1 in dt1.Rows)
                        {
                            sql = "update DB_memberprice set [price]=" + SqlNumber(Request.Form["proprice2_" + dr1["rankid"].ToString() + ""]) + " where rankid=" + dr1["rankid"].ToString() + " and productid=" + SqlInt(pidArr[i]) + "";
                            access.DoSql(sql);
                        }
        
                    }
                   

                }
            }
            Response.Write("<script language='javascript'>alert('更新成功！');window.location.href='goods_batch_select.aspx';</script>"); Response.End();
           
        }
    }
}
