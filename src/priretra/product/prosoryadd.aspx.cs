/*
 * Admin form that creates or edits a product row stored with protype 1, together with its
 * member-rank prices and its named price variants in DB_Spe. A pid in the query string switches
 * every step to edit mode. In that mode Bind and upbind load the stored row and its variants, and
 * the upload buttons fill the image path boxes, optionally making a thumbnail through
 * MakeThumbnail. The save button writes prices, variants and the product row, then redirects to
 * prosory.aspx. SqlNumber and SqlText shape values placed into SQL text, and a sid with action=del
 * deletes one variant and reloads the edit page.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
public partial class priretra_product_prosoryadd : System.Web.UI.Page
{
    /// <summary>
    /// HTML for the existing variant rows, built by upbind; it is a plain field, so it is empty
    /// again on every request until upbind runs.
    /// </summary>
    public string spestr = "";
    /// <summary>
    /// Flag written to the spe column: "1" once the product has any variant row, otherwise "0".
    /// </summary>
    public string spe = "0";
    private System.Drawing.Image image;
    private System.Drawing.Image newimage;
    #region 属性
    /// <summary>
    /// 相对图片路径
    /// </summary>
    protected string imagePath;
    /// <summary>
    /// 图片类型：.jpg、.gif、.bmp、.png
    /// </summary>
    protected string imageType;
    /// <summary>
    /// 图片名
    /// </summary>
    protected string imageName;
    /// <summary>
    /// 缩略图回调
    /// </summary>
    private System.Drawing.Image.GetThumbnailImageAbort callb;
    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
       if (Session["Adminlogin"] == null)
       {
           Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
           Response.End();
       }
       // Client handlers are attached on every request; if CheckFrm returns false the browser
       // cancels the save postback.
       ImageButton1.Attributes["onclick"] = "return CheckFrm();";
       iscuxao.Attributes["onclick"] = "handlePromote(iscuxao);";
       CheckBox1.Attributes["onclick"] = "handleAutoThumb(CheckBox1);";
        if (!IsPostBack)
        {
            Bind();
            // The category list is rooted at parent class 268, so only that branch of the tree is
            // offered.
            Display("268", "|--");
            if (Request.QueryString["pid"] != null)
            {
                upbind();
            }
        }
    }
    private static string SqlNumber(string value)
    {
        double number;
        // Accepts any finite number in invariant format and returns the trimmed input rather than
        // a reformatted number: " 12.5" gives "12.5", while null, "abc", "NaN" or "1,5" give "0".
        if (value != null && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) && !double.IsNaN(number) && !double.IsInfinity(number))
        {
            return value.Trim();
        }
        return "0";
    }
    private static string SqlText(string value)
    {
        // Doubles each single quote so the text can sit inside a '...' literal; null becomes an
        // empty string.
        return value == null ? "" : value.Replace("'", "''");
    }
    private void Bind()
    {
        string strsql;
        if (Request.QueryString["pid"] != null)
        {
            // In edit mode the rank list carries the product's stored price per rank, joined
            // through DB_Memberprice; a rank with no stored price row does not appear.
            strsql = "select DB_Memberank.rankid,DB_Memberank.rank,DB_Memberprice.productid,DB_Memberprice.price from DB_memberank,DB_Memberprice where DB_Memberprice.rankid=DB_memberank.rankid and DB_memberprice.productid=" + SqlNumber(Request.QueryString["pid"]) + " order by DB_Memberank.rankid asc";
            DataSet ds = access.GreatDs(strsql);
            DataList1.DataSource =ds;
            DataList1.DataBind();
        }
        else
        {
            // For a new product every rank is listed, in the same rankid order the save handler
            // later walks.
            strsql = "select * from DB_memberank order by rankid asc";
            DataSet ds = access.GreatDs(strsql);
            DataList1.DataSource = ds;
            DataList1.DataBind();
        }
        string ss = "select * from DB_Pinpai where visible=true and languages=" + info.languages("") + " order by pinpaiorder";
        DataTable dt3 = new DataTable();
        dt3 = access.GreatDs(ss).Tables[0];
        if (dt3.Rows.Count > 0)
        {
            foreach (DataRow dr3 in dt3.Rows)
            {
                propinpai.Items.Add(new ListItem(dr3["pinpainame"].ToString(), dr3["pinpaiid"].ToString()));
            }
        }
        // Dates default to today in the server culture's short format; upbind overwrites them when
        // editing, since it runs after Bind.
        prodate1.Text = System.DateTime.Today.ToShortDateString();
        prodate2.Text = System.DateTime.Today.ToShortDateString();
        // All three of sid, action and pid are needed. The page then redirects back to the edit
        // view whatever the action is, and Response.End stops Page_Load before the category tree
        // and upbind run.
        if (Request.QueryString["sid"] != null&&Request.QueryString["action"]!=null&&Request.QueryString["pid"]!=null)
        {
            if (Request.QueryString["action"].ToString() == "del")
            {
                string strsql1 = "delete from DB_Spe where speid=" + SqlNumber(Request.QueryString["sid"].ToString()) + "";
                access.DoSql(strsql1);
            }
            Response.Write("<script language='javascript'>window.location.href='prosoryadd.aspx?pid=" + HttpUtility.UrlEncode(Request.QueryString["pid"]) + "';</script>");
            Response.End();
            
        }
    }
    private void upbind()
    {
        // Expects the product to exist: with no row, Rows[0] throws, and setting SelectedValue to
        // a category or brand that is missing from the lists also throws.
        string strsql = "select top 1 * from DB_Shoppro where proid=" + SqlNumber(Request.QueryString["pid"]) + "";
        DataTable dt = new DataTable();
        dt = access.GreatDs(strsql).Tables[0];
        proname.Value = dt.Rows[0]["proname"].ToString();
        procode.Value = dt.Rows[0]["procode"].ToString();
        typeid.SelectedValue = dt.Rows[0]["typeid"].ToString();
        propinpai.SelectedValue = dt.Rows[0]["propinpai"].ToString();
        proprice1.Value = dt.Rows[0]["proprice1"].ToString();
        proprice3.Value = dt.Rows[0]["proprice3"].ToString();
        proprice5.Value = dt.Rows[0]["proprice5"].ToString();
        proprice4.Text = dt.Rows[0]["proprice4"].ToString();
        proscore1.Value = dt.Rows[0]["proscore1"].ToString();
        proscore2.Value = dt.Rows[0]["proscore2"].ToString();
        // The cast needs a non-null boolean in iscuxao.
        iscuxao.Checked = (bool)dt.Rows[0]["iscuxao"];
        prodate1.Text = dt.Rows[0]["prodate1"].ToString();
        prodate2.Text = dt.Rows[0]["prodate2"].ToString();
        bigpic.Text = dt.Rows[0]["propic1"].ToString();
        smallpic.Text = dt.Rows[0]["propic2"].ToString();
        promsg.Text = dt.Rows[0]["promsg"].ToString();
        FCKeditor1.Value = dt.Rows[0]["procontent"].ToString();
        string strsql1 = "select * from DB_Spe where proid=" + SqlNumber(Request.QueryString["pid"]) + " order by speid asc";
        DataTable dt1 = new DataTable();
        dt1 = access.GreatDs(strsql1).Tables[0];
        if (dt1.Rows.Count > 0)
        {
            foreach (DataRow dr1 in dt1.Rows)
            { 
                // Each variant gets a delete link back to this page plus inputs named
                // content_{speid} and price_{speid}; upcontent reads those same names on save.
                spestr += "<a href='prosoryadd.aspx?sid=" + dr1["speid"].ToString()+"&pid="+HttpUtility.UrlEncode(Request.QueryString["pid"])+"&action=del'>[-]</a>";
                spestr += "规格名：<input name='content_" + dr1["speid"].ToString() + "' value='" + HttpUtility.HtmlAttributeEncode(dr1["spename"].ToString()) + "' type='text' style='width: 50px' />价格：<input name='price_" + dr1["speid"].ToString() + "' value='" + dr1["speprice"].ToString() + "' type='text'  style='width: 50px' /><br />";
            }
            // spe is copied from the product row only when the product has variants; otherwise it
            // keeps its default "0".
            spe = dt.Rows[0]["spe"].ToString();
        }
    }
    /// <summary>
    /// Recursively adds each child class after its parent with one more "|-" prefix, for example
    /// "|--A" then "|-|--B"; one query per node.
    /// </summary>
    private void Display(string parentid, string space)
    {
        string strsql = "Select * From DB_Productclass Where parentid =" + parentid + " and languages=" + info.languages("") + " Order By classorder";
        DataTable dt = new DataTable();
        dt = access.GreatDs(strsql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                typeid.Items.Add(new ListItem(space + "" + dr["classname"].ToString() + "", "" + dr["classid"].ToString() + ""));
                Display(dr["classid"].ToString(), "|-" + space);
            }
        }
    }
    #region 添加大图小图
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Running upbind again on an edit postback rebuilds spestr, which would otherwise render
        // empty after the upload, and it also reloads the form boxes from the stored row.
        if (Request.QueryString["pid"] != null)
        {
            upbind();
        }
        #region 图片上传注册
        string photoupload;
        upload up = new upload();
        photoupload = up.Up(file1, "../../uploadfile/product/");//上传相应路径文件
        // The result string is used as an index into up.Resup for the message written out, and "0"
        // is treated as success.
        Response.Write(up.Resup[Convert.ToInt32(photoupload)]);//返回消息
        if (photoupload == "0")
        {
            bigpic.Text = up.s;
        }
        // A thumbnail is made only when the box is checked and the upload succeeded. It is saved
        // beside the original as "small" plus the same file name, and smallpic then points to it.
        if (CheckBox1.Checked && photoupload == "0")
        {
            imageName = up.s;
            string strpath = Server.MapPath("../../uploadfile/product");
            //图片原地址
            image = System.Drawing.Image.FromFile(strpath + "/" + imageName);
            // The shopwidth and shopheight settings pick the mode. Both set gives an exact size,
            // and only one set keeps the aspect ratio from that side, so the 120 passed for the
            // other side is recomputed. Neither set gives a fixed 120 by 120.
            if (Convert.ToInt32(info.info1("", "shopwidth")) > 0 && Convert.ToInt32(info.info1("", "shopheight")) > 0)
            {
                MakeThumbnail(strpath + "\\" + imageName, strpath + "\\small" + imageName, Convert.ToInt32(info.info1("", "shopwidth")), Convert.ToInt32(info.info1("", "shopheight")), "HW");
            }
            else if (Convert.ToInt32(info.info1("", "shopwidth")) > 0 && Convert.ToInt32(info.info1("", "shopheight")) == 0)
            {
                MakeThumbnail(strpath + "\\" + imageName, strpath + "\\small" + imageName, Convert.ToInt32(info.info1("", "shopwidth")), 120, "W");
            }
            else if (Convert.ToInt32(info.info1("", "shopwidth")) == 0 && Convert.ToInt32(info.info1("", "shopheight")) > 0)
            {
                MakeThumbnail(strpath + "\\" + imageName, strpath + "\\small" + imageName, 120, Convert.ToInt32(info.info1("", "shopheight")), "H");
            }
            else
            {
                MakeThumbnail(strpath + "\\" + imageName, strpath + "\\small" + imageName, 120, 120, "HW");
            }
            smallpic.Text = "small" + imageName;
            image.Dispose();
        }
        #endregion
    }
    /// <summary>
    /// 图片尺寸调整方法  图片，缩略图存放地址，宽度，高度，调整方式
    /// </summary>
    public static void MakeThumbnail(string originalImagePath, string thumbnailPath, int width, int height, string mode)
    {
        originalImagePath = originalImagePath.Replace("\\", "/"); thumbnailPath = thumbnailPath.Replace("\\", "/");//Mono 的 GDI+ (libgdiplus) 不按 MONO_IOMAP 转换 "\\"
        //实例化图片
        System.Drawing.Image originalImage = System.Drawing.Image.FromFile(originalImagePath);

        //缩略图的大小
        int towidth = width;
        int toheight = height;

        int x = 0;
        int y = 0;
        int ow = originalImage.Width;
        int oh = originalImage.Height;

        // Mode picks the target size and the source rectangle; any unknown mode acts like HW and
        // stretches the whole image to width by height.
        switch (mode)
        {
            case "HW"://指定高宽缩放（可能变形）
                break;
            // Width fixed, height scaled with integer arithmetic: an 800x600 original with width
            // 200 gives 600*200/800 = 150, and any fraction is truncated.
            case "W":
                //指定宽，高按原图比例
                toheight = originalImage.Height * width / originalImage.Width;
                break;
            // Height fixed, width scaled: 800x600 with height 150 gives 800*150/600 = 200.
            case "H":
                //指定高，宽按原图比例
                towidth = originalImage.Width * height / originalImage.Height;
                break;
            // Crops a centred region with the target aspect ratio, then scales it without
            // distortion. For 800x600 into 100x100 the source is wider, so ow = 600*100/100 = 600
            // and x = (800-600)/2 = 100. A taller source is cropped at top and bottom instead.
            case "Cut":
                //指定高宽裁减（不变形）
                if ((double)originalImage.Width / (double)originalImage.Height > (double)towidth / (double)toheight)
                {
                    oh = originalImage.Height;
                    ow = originalImage.Height * towidth / toheight;
                    y = 0;
                    x = (originalImage.Width - ow) / 2;
                }
                else
                {
                    ow = originalImage.Width;
                    oh = originalImage.Width * height / towidth;
                    x = 0;
                    y = (originalImage.Height - oh) / 2;
                }
                break;
            default:
                break;
        }

        //创建新位图
        System.Drawing.Image bitmap = new System.Drawing.Bitmap(towidth, toheight);

        //画布
        System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap);
        //设置高质量插值法
        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;

        //设置高质量，低速度呈现平滑程度
        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

        //清空画布并以透明背景色填充
        g.Clear(Color.Transparent);

        //在指定位置并且按指定大小绘制原图片的指定部分
        g.DrawImage(originalImage, new System.Drawing.Rectangle(0, 0, towidth, toheight), new System.Drawing.Rectangle(x, y, ow, oh), GraphicsUnit.Pixel);

        // Output is always JPEG whatever the original extension; finally disposes the source, the
        // bitmap and the graphics even when saving fails, which releases the source file.
        try
        {
            //以jpg格式保存缩略图
            bitmap.Save(thumbnailPath, ImageFormat.Jpeg);
        }
        catch (System.Exception e)
        {
            throw e;
        }
        finally
        {
            originalImage.Dispose();
            bitmap.Dispose();
            g.Dispose();
        }
    } 
    #endregion

    protected void Button2_Click(object sender, EventArgs e)
    {
        // Same as Button1_Click: rebuild spestr and the form fields before handling the upload.
        if (Request.QueryString["pid"] != null) { upbind(); }
        #region 图片上传注册
        string photoupload;
        upload up = new upload();
        photoupload = up.Up(file2, "../../uploadfile/product/");//上传相应路径文件
        Response.Write(up.Resup[Convert.ToInt32(photoupload)]);//返回消息
        // The small image upload sets smallpic directly; no resizing happens here.
        if (photoupload == "0")
        {
            smallpic.Text = up.s;
        }
        #endregion
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string str;
        string protypeid;
        if (typeid.SelectedItem.Value.ToString() != "0")
        {
            protypeid = typeid.SelectedItem.Value.ToString();
        }
        else
        {
            protypeid = "0";
        }

        // The new row's id is the highest proid plus one, or 1 on an empty table. The insert
        // branch writes it explicitly into proid and uses it for the member prices and variants.
        str = "select * from DB_Shoppro order by proid desc";
        DataTable dt = new DataTable();
        long id;
        dt = access.GreatDs(str).Tables[0];
        if (dt.Rows.Count > 0)
        {
            id = Convert.ToInt32(dt.Rows[0]["proid"]) + 1;
        }
        else
        {
            id = 1;
        }
        string bianhao;
        // A blank code is generated as the shophou setting plus the id padded to five digits: id
        // 42 gives prefix + "00042", and an id of 10000 or more is appended unpadded. Only the
        // insert uses bianhao; an edit stores procode as typed.
        if (re.replace(procode.Value) == "")
        {
            if (id < 10)
            {
                bianhao = info.info1("", "shophou") + "0000" + id.ToString();
            }
            else if (id < 100 && id >= 10)
            {
                bianhao = info.info1("", "shophou") + "000" + id.ToString();
            }
            else if (id < 1000 && id >= 100)
            {
                bianhao = info.info1("", "shophou") + "00" + id.ToString();
            }
            else if (id < 10000 && id >= 1000)
            {
                bianhao = info.info1("", "shophou") + "0" + id.ToString();
            }
            else
            {
                bianhao = info.info1("", "shophou") + id.ToString();
            }
        }
        else
        {
            bianhao = re.replace(procode.Value);
        }
        string proprice2;
        string str1;
        string[] strval;
        string[] strpr;
        // text and textprice are the new-variant name and price fields, paired by index. GetValues
        // returns null when no such field was posted, and the loops below read Length from it, so
        // the form must send at least one of each.
        strval = Request.Form.GetValues("text");
        strpr = Request.Form.GetValues("textprice");
        str = "select * from DB_memberank order by rankid asc";
        DataTable dt1 = new DataTable();
        dt1 = access.GreatDs(str).Tables[0];
        if (dt1.Rows.Count > 0)
        {
            foreach (DataRow dr1 in dt1.Rows)
            {
                // For each rank, a posted proprice2_{rankid} of "-1" derives the price from
                // proprice1 as a percentage in the rank's score3: proprice1 200 with score3 90
                // gives 180. Any other value is parsed as a float.
                if (re.replace(Request.Form["proprice2_" + dr1["rankid"].ToString()]) == "-1")
                {
                    proprice2 = (Convert.ToSingle(re.replace(proprice1.Value)) * Convert.ToSingle(dr1["score3"].ToString())) / 100 + "";
                }
                else
                {
                    proprice2 = Convert.ToSingle(re.replace(Request.Form["proprice2_" + dr1["rankid"].ToString()])) + "";
                }
                // Editing only updates existing DB_Memberprice rows for the product; a new product
                // gets one inserted row per rank under the new id.
                if (Request.QueryString["pid"] != null)
                {
                    str1 = "update DB_Memberprice set [price]=" + proprice2 + " where productid=" + re.replace(Request.QueryString["pid"]) + " and rankid=" + dr1["rankid"].ToString() + "";
                    access.DoSql(str1);
                }
                else
                {
                    str1 = "insert into [DB_Memberprice] (rankid,productid,[price]) values (" + dr1["rankid"].ToString() + "," + id.ToString() + "," + proprice2 + ")";
                    access.DoSql(str1);
                }
            }
        }
        if (Request.QueryString["pid"] != null)
        {
            // Existing variants are saved first from their content_ and price_ inputs. spe then
            // becomes "1" if any variant row already exists or a non-empty new name was posted.
            upcontent();
            string sqlstr = "select * from DB_Spe where proid=" + SqlNumber(Request.QueryString["pid"]) + "";
            DataTable dt4 = new DataTable();
            dt4 = access.GreatDs(sqlstr).Tables[0];
            if (dt4.Rows.Count > 0)
            {
                spe = "1";
            }
            for (int i = 0; i < strval.Length; i++)
            {
                // Rows with an empty name are skipped; the price at the same index goes with each
                // name.
                if (strval[i].ToString() != "")
                {
                    AddSpe(strval[i], strpr[i], Request.QueryString["pid"]);
                    spe = "1";
                }
            }
            // protype stays 1; after the write, the alert and redirect are sent and Response.End
            // ends the request.
            str = "update DB_Shoppro set typeid=" + protypeid + ",proname='" + re.replace(proname.Value) + "',procode='" + re.replace(procode.Value) + "',propinpai=" + propinpai.SelectedValue + ",proprice1=" + re.replace(proprice1.Value) + ",proprice5=" + re.replace(proprice5.Value) + ",proprice3=" + re.replace(proprice3.Value) + ",proscore1=" + re.replace(proscore1.Value) + ",proscore2=" + re.replace(proscore2.Value) + ",proprice4=" + re.replace(proprice4.Text) + ",promsg='" + re.replace(promsg.Text) + "',iscuxao=" + iscuxao.Checked + ",prodate1='" + re.replace(prodate1.Text) + "',prodate2='" + re.replace(prodate2.Text) + "',propic1='" + re.replace(bigpic.Text) + "',propic2='" + re.replace(smallpic.Text) + "',spe=" + spe + ",protype=1,procontent='" + FCKeditor1.Value.Replace("'", "''") + "' where proid=" + SqlNumber(Request.QueryString["pid"]) + "";
            access.DoSql(str);
            Response.Write("<script language='javascript'>alert('配件信息修改成功');window.location.href='prosory.aspx';</script>");
            Response.End();
        }
        else
        {
            for (int i = 0; i < strval.Length; i++)
            {
                if (strval[i].ToString() != "")
                {
                    AddSpe(strval[i], strpr[i], id.ToString());
                    spe = "1";
                }
            }
            // Both stock columns start from the shopmoku setting, the three flags start at 1,
            // updatetime is the server's current time, and the language comes from info.languages.
            str = "insert into DB_Shoppro ([proid],proname,procode,typeid,propinpai,proprice1,proprice3,proscore1,proscore2,proprice4,iscuxao,prodate1,prodate2,propic1,propic2,proku1,proku2,proisshow,proisp,visible,updatetime,languages,proprice5,promsg,spe,procontent,protype) values (" + id.ToString() + ",'" + re.replace(proname.Value) + "','" + re.replace(bianhao.ToString()) + "'," + protypeid + "," + re.replace(propinpai.SelectedValue) + "," + re.replace(proprice1.Value) + "," + re.replace(proprice3.Value) + "," + re.replace(proscore1.Value) + "," + re.replace(proscore2.Value) + "," + re.replace(proprice4.Text) + "," + iscuxao.Checked + ",'" + re.replace(prodate1.Text) + "','" + re.replace(prodate2.Text) + "','" + re.replace(bigpic.Text) + "','" + re.replace(smallpic.Text) + "'," + re.replace(info.info1("", "shopmoku")) + "," + re.replace(info.info1("", "shopmoku")) + ",1,1,1,'" + System.DateTime.Now + "'," + info.languages("") + "," + re.replace(proprice5.Value) + ",'" + re.replace(promsg.Text) + "'," + spe + ",'" + FCKeditor1.Value.Replace("'", "''") + "',1)";
            access.DoSql(str);
            Response.Write("<script language='javascript'>alert('配件信息添加成功');window.location.href='prosory.aspx';</script>");
            Response.End();
        }
    }
    private void AddSpe(string str, string strprice, string proid)
    {
        // A non-numeric proid or price becomes 0 through SqlNumber, and the name is quoted through
        // SqlText.
        string strsql = "insert into DB_Spe(proid,spename,speprice) values(" + SqlNumber(proid.ToString()) + ",'" + SqlText(str.ToString()) + "',"+SqlNumber(strprice.ToString())+")";
        access.DoSql(strsql);
    }
    private void upcontent()
    {
        string strsql;
        string speprice;
        string strsql1 = "select * from DB_Spe where proid=" + SqlNumber(Request.QueryString["pid"]) + " order by speid asc";
        DataTable dt1 = new DataTable();
        dt1 = access.GreatDs(strsql1).Tables[0];
        if (dt1.Rows.Count > 0)
        {
            foreach (DataRow dr1 in dt1.Rows)
            {
                // Reads the inputs that upbind named after each speid; a missing price field saves
                // 0 and a missing name field saves an empty name. The update also matches proid,
                // so only this product's variants change.
                if (Request.Form["price_" + dr1["speid"].ToString()] == null)
                {
                    speprice = "0";
                }
                else
                {
                    speprice = Request.Form["price_" + dr1["speid"].ToString()];
                }
                strsql = "update [DB_Spe] set [spename]='" + SqlText(Request.Form["content_" + dr1["speid"].ToString()]) + "',speprice=" + SqlNumber(speprice) + " where speid=" + dr1["speid"].ToString() + " and proid=" + SqlNumber(Request.QueryString["pid"]) + "";
                access.DoSql(strsql);
            }
        }
    }

}
