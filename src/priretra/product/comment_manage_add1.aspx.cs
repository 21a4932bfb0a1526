/*
 * Shows one DB_Comment1 entry to a logged-in administrator and saves a reply to it. Page_Load
 * checks the admin session and, when a cid query value is present, Bind fills the labels from that
 * row, its member login and a link to the product. Button2_Click writes the reply back to the same
 * row and reloads the page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class priretra_product_comment_manage_add1 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        
        if (Session["Adminlogin"]==null ) 
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
              Response.End();
        }
        if(Request.QueryString["cid"]!=null)
        {
         Bind();   
        }
    }
    void Bind()
    {
        string sqlc = "select * from DB_Comment1 where commentid="+re.replace(Request.QueryString["cid"])+"";
        DataTable dc = access.GreatDs(sqlc).Tables[0];
        if(dc.Rows.Count>0)
        {
            // A memberid of 0 means no member, so the fixed label replaces the DB_Member lookup. A
            // non-zero id with no member row leaves the label unchanged.
            if(dc.Rows[0]["memberid"].ToString()=="0")
            {
            member.Text ="匿名用户";
            }else
            {
            string sqlm = "select * from DB_Member where memberid="+dc.Rows[0]["memberid"].ToString()+"";
            DataTable dm =access.GreatDs(sqlm).Tables[0];
            if(dm.Rows.Count>0)
            {
            member.Text = dm.Rows[0]["memberlogin"].ToString();
            }
            }
            string sqlb = "select * from DB_Shoppro where proid="+dc.Rows[0]["proid"].ToString()+"";
            DataTable db =access.GreatDs(sqlb).Tables[0];
            if(db.Rows.Count>0)
            {
            pro.Text = "<a href="+fun.geturl1("")+"products_details.aspx?categoryid="+re.webinfo2("",db.Rows[0]["typeid"].ToString(),info.languages(""))+"&typeid="+db.Rows[0]["typeid"].ToString()+"&pid="+db.Rows[0]["proid"].ToString()+" target='_blank'>"+db.Rows[0]["proname"].ToString()+"</a>";
			}
            updatetime.Text = dc.Rows[0]["updatetime"].ToString();
            content.Text = dc.Rows[0]["content"].ToString();
            ipadd.Text = dc.Rows[0]["ipadd"].ToString();
            replays.Text = dc.Rows[0]["replay"].ToString();
        }
        
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        string sql;
        // The reply comes from Request.Form rather than the control, because Bind has already
        // overwritten replays from the database during this postback's Page_Load. The update sets
        // states to 1 and replaytime to the current server time.
        sql="update DB_Comment1 set replay='"+re.replace(Request.Form["replays"])+"',states=1,replaytime='"+System.DateTime.Now+"' where commentid="+re.replace(Request.QueryString["cid"])+"";
        access.DoSql(sql);
        // Redirecting with the URL-encoded cid reloads the row, so the stored reply is displayed.
        Response.Write("<script language='javascript'>window.location.href='comment_manage_add1.aspx?cid=" + HttpUtility.UrlEncode(Request.QueryString["cid"]) + "';</script>");
            Response.End();
    }
}
