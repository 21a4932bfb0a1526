/*
 * Admin editor for the DB_Shuxintype attribute-type names of the current language. upbind lists
 * them in DataList1, handles action=del with a numeric sid and then redirects. ImageButton1 first
 * saves edited names from the content_<shuxinid> form fields and then inserts one row for each
 * non-empty comma-separated name in the text field.
 */
using System;
using System.Linq;
using System.Web;

public partial class priretra_product_goods_type : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Sends the top window to the login page and ends the response when there is no admin
        // session.
        if (Session["Adminlogin"] == null) { Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>"); Response.End(); }
        if (!IsPostBack)
        {
            upbind();
        }
    }
    private void upbind()
    {
        string sql = "select * from DB_Shuxintype where languages=" + info.languages("") + "";
        System.Data.DataSet ds = access.GreatDs(sql);
        DataList1.DataSource = ds;
        DataList1.DataBind();
        // The delete check runs after binding. The redirect shows the delete alert even when sid
        // was not numeric or the action was not del.
        if (Request.QueryString["sid"] != null && Request.QueryString["action"] != null)
        {
            int sid;
            if (Request.QueryString["action"].ToString() == "del" && int.TryParse(Request.QueryString["sid"].ToString(), out sid))
            {
                string sql1 = "delete from DB_Shuxintype where shuxinid=" + Request.QueryString["sid"].ToString() + "";
                access.DoSql(sql1);

            }
            Response.Write("<script language='javascript'>alert('删除成功');window.location.href='goods_type.aspx';</script>");
            Response.End();

        }
    }
    protected void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        string txt = Request.Form["text"];
        // Splitting "a,,b" gives three entries; the empty one is skipped below.
        string[] array1 = txt.Split(new char[] { ',' });
        // Existing rows are updated before the inserts. The new rows have no content_ field, so
        // updating them would blank their names.
        upcontent();
        for (int i = 0; i < array1.Length; i++)
        {
            if (array1[i].ToString() != "")
            {
                AddType(array1[i]);
            }
        }
        Response.Write("<script language='javascript'>alert('更新成功');window.location.href='goods_type.aspx';</script>");
        Response.End();
    }
    private void AddType(string str)
    {
        // Single quotes in the name are doubled to fit the quoted SQL literal.
        string sql_info_add = "insert into DB_Shuxintype(shuxiname,languages) values('" + str.ToString().Replace("'", "''") + "'," + info.languages("") + ")";
        access.DoSql(sql_info_add);
    }

    private void upcontent()
    {
        string sqlinfo_up;
        string sql = "select * from DB_Shuxintype where languages=" + info.languages("") + " order by shuxinid asc";
        System.Data.DataTable dt = new System.Data.DataTable();
        dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                // Every existing row is rewritten. A missing content_ field falls back to "",
                // which saves an empty name.
                sqlinfo_up = "update [DB_Shuxintype] set [shuxiname]='" + (Request.Form["content_" + dr["shuxinid"].ToString()] ?? "").Replace("'", "''") + "' where shuxinid=" + dr["shuxinid"].ToString() + "";
                access.DoSql(sqlinfo_up);
            }
        }
    }
}
