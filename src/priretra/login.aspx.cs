/*
 * Checks an admin name and password against DB_Admin and, on a match, stores the name in
 * Session["Adminlogin"], which goods_add08 requires.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class priretra_login : System.Web.UI.Page
{
    protected HtmlInputText adminname;
    protected HtmlInputPassword adminpass;
    protected Button Button1;

    protected void Button1_Click(object sender, EventArgs e)
    {
        // Both inputs pass through re.replace, so quotes stay inside the SQL literals.
        string sql = "select top 1 * from DB_Admin where adminname='" + re.replace(adminname.Value) + "' and adminpass='" + re.replace(adminpass.Value) + "'";
        DataTable dt = access.GreatDs(sql).Tables[0];
        // Empty fields are rejected even when a row matched.
        if (adminname.Value == "" || adminpass.Value == "" || dt.Rows.Count == 0)
        {
            Response.Write("<script language=javascript>alert('用户名或密码错误!');</script>");
            return;
        }
        Session["Adminlogin"] = dt.Rows[0]["adminname"].ToString();
        Response.Redirect("index.aspx");
    }
}
