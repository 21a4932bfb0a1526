/*
 * Manages the picture album of one product, identified by the pid query value. On a first GET,
 * upbind lists the product's DB_Shoppic rows and, when called with action=del, deletes one picture
 * and reloads. ImageButton1_Click checks the uploaded files first. It then saves existing captions
 * through upcontent, writes each new file under uploadfile/PicBase/pic001 and inserts its row
 * through AddPicture. Nothing is written if any file fails the checks.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
public partial class priretra_product_goods_add04 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        // The client function clicka runs before the postback; if it returns false, the submit is
        // cancelled.
        ImageButton1.Attributes["onclick"] = "return clicka();";
        if (!IsPostBack == true)
        {
            if (Request.QueryString["pid"] != null)
            {
                upbind();
            }
        }
    }
    private void upbind()
    {

        string sql;
        long pid;
        // TryParse leaves pid at 0 for a missing or non-numeric value.
        long.TryParse(Request.QueryString["pid"], out pid);
        sql = "select * from DB_Shoppic where proid=" + pid + " order by picid asc";
        DataSet ds = new DataSet();
        ds = access.GreatDs(sql);
        DataList1.DataSource = ds;
        DataList1.DataBind();
        if (Request.QueryString["picid"] != null)
        {
            // Deletion happens after the list is bound, so the redirect is what removes the
            // picture from the page.
            if (Request.QueryString["action"] != null && Request.QueryString["action"].ToString() == "del")
            {
                string sqldel;
                long picid;
                long.TryParse(Request.QueryString["picid"].ToString(), out picid);
                sqldel = "delete from DB_Shoppic where picid=" + picid + "";
                access.DoSql(sqldel);
                Response.Write("<script language='javascript'>window.location.href='goods_add04.aspx?pid=" + HttpUtility.UrlEncode(Request.QueryString["pid"]) + "';</script>");
                Response.End();
            }
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        if (Request.QueryString["pid"] != null)
        {
            System.Web.HttpFileCollection uploadfiles = System.Web.HttpContext.Current.Request.Files;
            System.Text.StringBuilder error = new System.Text.StringBuilder("");
            // Captions arrive as repeated fields named text. GetValues returns them in form order,
            // or null, which becomes an empty array.
            string[] note = Request.Form.GetValues("text") ?? new string[0];

            long pid;
            long.TryParse(Request.QueryString["pid"].ToString(), out pid);
            string AlbumID = pid.ToString();
            for (int i = 0; i < uploadfiles.Count; i++)
            {
                if (uploadfiles[i].FileName.Length > 0)
                {
                    System.Web.HttpPostedFile upfile = uploadfiles[i];

                    // Integer division truncates, so refusal starts at 1025 KB: 1,049,599 bytes
                    // gives 1024 and passes, while 1,049,600 gives 1025 and fails. The loop stops
                    // at the first bad file, so at most one error is reported.
                    if (upfile.ContentLength / 1024 > 1024)
                    {
                        error.Append(System.IO.Path.GetFileName(upfile.FileName) + "---不能大于1024k<br>");
                        break;
                    }


                    string fl = System.IO.Path.GetExtension(upfile.FileName);

                    // The comparison is exact, so only these four spellings pass; .Jpg or .jpeg is
                    // refused.
                    if (fl != ".jpg" && fl != ".JPG" && fl != ".gif" && fl != ".GIF")
                    {
                        error.Append(System.IO.Path.GetFileName(upfile.FileName) + "---图片格式不对，只能是jpg或gif<br>");
                        break;
                    }
                }

            }
            if (error.Length <= 0)
            {
                string englishpath = "pic001";
                string sPath = Server.MapPath("../../uploadfile/PicBase");

                sPath = sPath + "\\" + englishpath;


                if (!System.IO.Directory.Exists(sPath))
                {
                    System.IO.Directory.CreateDirectory(sPath);
                }



                System.Random rndrd = new System.Random();
                int index = 1;
                // Existing captions are saved before any insert. upcontent writes every row of the
                // product, and the new rows have no content_ field in this form, so running it
                // afterwards would blank them.
                upcontent(AlbumID);
                for (int i = 0; i < uploadfiles.Count; i++)
                {

                    System.Web.HttpPostedFile upfile = uploadfiles[i];

                    string subPath = "";
                    string fl = "";
                    string newfilename = "";
                    //首先判断上传的文件是否存在以防出错
                    newfilename = System.IO.Path.GetFileName(upfile.FileName);

                    //** 自动取不重复的文名
                    int newss = rndrd.Next(100, 100000000);
                    string newrand = newss.ToString() + index.ToString();

                    // The name joins minute, second and millisecond without padding, then the
                    // random number and the index. For example, minute 5, second 7, millisecond
                    // 42, random 12345 and index 1 give 5742123451.
                    string filename = DateTime.Now.Minute.ToString() + System.DateTime.Now.Second.ToString() + System.DateTime.Now.Millisecond.ToString() + newrand;
                    if (newfilename.Length > 0)
                    {

                        fl = System.IO.Path.GetExtension(upfile.FileName);

                        string rootpath = sPath + "\\" + filename + fl;

                        upfile.SaveAs(rootpath);
                        subPath = "PicBase\\" + englishpath + "\\" + filename + fl;
                    }

                    // fl stays empty for an empty file input, so no row is added. i and index
                    // still advance, which keeps note[i] paired with the i-th input.
                    if (fl != "")
                    {
                        AddPicture(subPath, i < note.Length ? note[i] : "", AlbumID);
                    }

                    index++;
                }
                Response.Write("<script language='javascript'>alert('商品相册更新成功');window.location.href='goods_add04.aspx?pid=" + HttpUtility.UrlEncode(Request.QueryString["pid"]) + "';</script>");
                Response.End();

            }
            // This is reached only after a failed check, because the success branch ends the
            // response.
            Response.Write(error.ToString());

        }
    }

    private void AddPicture(string imgpath, string imgnote, string albumid)
    {
        string sql;
        // Single quotes in the caption are doubled so it stays one SQL string literal, and a null
        // caption is stored as empty.
        sql = "insert into DB_Shoppic(picurl,content,proid) values('" + imgpath + "','" + (imgnote ?? "").Replace("'", "''") + "'," + albumid + ")";
        access.DoSql(sql);
    }

    private void upcontent(string albumid)
    {
        string sql;
        string strsql = "select * from DB_Shoppic where proid=" + albumid + " order by picid asc";
        DataTable dt = new DataTable();
        dt = access.GreatDs(strsql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow newRow in dt.Rows)
            {
                // Each existing picture takes its caption from the field content_{picid}. A
                // missing field becomes an empty string, which clears that caption.
                sql = "update [DB_Shoppic] set [content]='" + (Request.Form["content_" + newRow["picid"].ToString()] ?? "").Replace("'", "''") + "' where picid=" + newRow["picid"].ToString() + "";
                access.DoSql(sql);
            }
        }
    }
}
