/*
 * Lets a logged-in administrator add a new product or edit an existing one, chosen by whether the
 * query string carries pid. On first load, Page_Load fills the member-rank list, the brand
 * dropdown and the category tree, then loads the stored product over them when editing. Two upload
 * buttons store the main and small pictures, and the main upload can also write a thumbnail
 * through MakeThumbnail. ImageButton1_Click saves member prices, spec rows and the product row,
 * then answers with a script that reloads the edit URL. The fields spestr and spe carry spec-row
 * state within one request between upbind, the save handler and the SQL it writes.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class priretra_goods_add : System.Web.UI.Page
{
    #region "声明变量"

    /// <summary>
    /// Holds the uploaded main picture only between opening it in Button1_Click and disposing it;
    /// MakeThumbnail opens its own copy of the file.
    /// </summary>
    private System.Drawing.Image image;
    private System.Drawing.Image newimage;
    protected string imagePath;
    protected string imageType;
    protected string imageName;
    private System.Drawing.Image.GetThumbnailImageAbort callb;

    #endregion
    /// <summary>
    /// HTML for the existing spec rows, built by upbind; it starts empty on every request and grows
    /// only when upbind runs.
    /// </summary>
    public string spestr = "";
    /// <summary>
    /// Written into the product's spe column: "0" when the product has no spec rows, set to "1"
    /// when rows exist or new ones are added.
    /// </summary>
    public string spe = "0";

    protected void Page_Load(object sender, EventArgs e)
    {
        //session验证
        if (Session["Adminlogin"] == null)
        {
            // The redirect runs in the top window, so it replaces an enclosing frameset too;
            // Response.End then stops the page so no handler runs for a request without the
            // session key.
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        // When the client-side CheckFrm returns false, the click is cancelled and no postback
        // reaches ImageButton1_Click.
        ImageButton1.Attributes["onclick"] = "return CheckFrm();";
        iscuxao.Attributes["onclick"] = "handlePromote(iscuxao);";
        CheckBox1.Attributes["onclick"] = "handleAutoThumb(CheckBox1);";
        // Filling only on the first request keeps postbacks from overwriting what the user typed,
        // and from appending duplicate items to the dropdowns.
        if (!IsPostBack)
        {
            Bind();
            // Builds the category dropdown from parent id 267 downward, starting with the "|--"
            // prefix.
            Display("267", "|--");
            if (Request.QueryString["pid"] != null)
            {
                // Must run after Bind and Display, because it sets SelectedValue on typeid and
                // propinpai, which needs their items to exist already.
                upbind();
            }
        }
    }

    #region "SQL参数处理"

    /// <summary>
    /// Returns the input unchanged when it parses as an invariant-culture decimal with only an
    /// optional sign and point, else "0": "-12.5" stays, "1,000", " 5", "" and null all give "0".
    /// </summary>
    private static string SqlNum(string value)
    {
        decimal d;
        if (value != null && decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d))
        {
            return value;
        }
        return "0";
    }

    /// <summary>
    /// Doubles single quotes for use inside a quoted SQL literal, so O'Neil becomes O''Neil; null
    /// gives an empty string.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    #endregion

    #region "Bind方法"

    private void Bind()
    {
        string comm;
        // When editing, the inner join lists only the ranks that already have a price row for this
        // product; when adding, every rank is listed.
        if (Request.QueryString["pid"] != null)
        {
            //绑定会员组，读取组名
            comm = "select DB_Memberank.rankid,DB_Memberank.rank,DB_Memberprice.productid,DB_Memberprice.price from DB_memberank,DB_Memberprice where DB_Memberprice.rankid=DB_memberank.rankid and DB_memberprice.productid=" + SqlNum(Request.QueryString["pid"]) + " order by DB_Memberank.rankid asc";
            DataSet ds = access.GreatDs(comm);
            DataList1.DataSource = ds;
            DataList1.DataBind();
        }
        else
        {
            //绑定会员组，读取组名
            comm = "select * from DB_memberank order by rankid asc";
            DataSet ds = access.GreatDs(comm);
            DataList1.DataSource = ds;
            DataList1.DataBind();
        }
        //品牌
        string strSql = "select * from DB_Pinpai where visible=true and languages=" + info.languages("") + " order by pinpaiorder";
        System.Data.DataTable dt = new System.Data.DataTable();
        dt = access.GreatDs(strSql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                propinpai.Items.Add(new ListItem(dr["pinpainame"].ToString(), dr["pinpaiid"].ToString()));
            }
        }
        // Defaults both dates to today in the server culture's short date format; upbind
        // overwrites them when editing.
        prodate1.Text = System.DateTime.Today.ToShortDateString();
        prodate2.Text = System.DateTime.Today.ToShortDateString();
        // Handles the delete link that upbind renders: the spec row is deleted only for action
        // "del", but any action value redirects to the plain edit URL, which drops sid and action
        // from the address.
        if (Request.QueryString["sid"] != null && Request.QueryString["action"] != null && Request.QueryString["pid"] != null)
        {
            if (Request.QueryString["action"].ToString() == "del")
            {
                strSql = "delete from DB_Spe where speid=" + SqlNum(Request.QueryString["sid"].ToString()) + "";
                access.DoSql(strSql);
            }
            Response.Write("<script language='javascript'>window.location.href='goods_add.aspx?pid=" + HttpUtility.UrlEncode(Request.QueryString["pid"]) + "';</script>");
            // Ending here also skips Display and upbind, which Page_Load would call after Bind.
            Response.End();
        }
    }

    #endregion

    #region "upbind方法"

    private void upbind()
    {
        // Takes the first matching row; Rows[0] throws when no product has this id.
        string strSql = "select top 1 * from DB_Shoppro where proid=" + SqlNum(Request.QueryString["pid"]);
        System.Data.DataTable dt = new System.Data.DataTable();
        dt = access.GreatDs(strSql).Tables[0];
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
        // The direct cast needs the column to hold a non-null boolean.
        iscuxao.Checked = (bool)dt.Rows[0]["iscuxao"];
        // The promo price box is only enabled here; when the flag is off it keeps whatever state
        // the markup gives it.
        if (Convert.ToBoolean(dt.Rows[0]["iscuxao"]) == true)
            proprice4.Enabled = true;
        prodate1.Text = dt.Rows[0]["prodate1"].ToString();
        prodate2.Text = dt.Rows[0]["prodate2"].ToString();
        bigpic.Text = dt.Rows[0]["propic1"].ToString();
        smallpic.Text = dt.Rows[0]["propic2"].ToString();
        promsg.Text = dt.Rows[0]["promsg"].ToString();
        //绑定产品规格
        strSql = "select * from DB_Spe where proid=" + SqlNum(Request.QueryString["pid"]) + " order by speid asc";
        System.Data.DataTable dt1 = new System.Data.DataTable();
        dt1 = access.GreatDs(strSql).Tables[0];
        if (dt1.Rows.Count > 0)
        {
            foreach (DataRow dr in dt1.Rows)
            {
                // Each row gets inputs named content_{speid} and price_{speid}, which upcontent
                // reads back on save, plus a link carrying sid and action=del that Bind handles.
                spestr += "<a href='goods_add.aspx?sid=" + dr["speid"].ToString() + "&pid=" + HttpUtility.UrlEncode(Request.QueryString["pid"]) + "&action=del'>[-]</a>颜色版本值：<input value='" + HttpUtility.HtmlAttributeEncode(dr["spename"].ToString()) + "'  name=content_" + dr["speid"].ToString() + "  style='width: 50px' />价格：<input name=price_" + dr["speid"].ToString() + " value=" + dr["speprice"].ToString() + " type='text'  style='width: 50px' /><br />";
            }
            // Copies spe from the product row dt, and only when spec rows exist.
            spe = dt.Rows[0]["spe"].ToString();
        }
    }

    #endregion

    # region "显示商品分类"

    /// <summary>
    /// Depth-first and recursive: each category is added, then its children with one more "|-" in
    /// front, so a root child shows as "|--Name" and a grandchild as "|-|--Name"; a level with no
    /// rows ends the recursion.
    /// </summary>
    private void Display(string parentid, string space)
    {
        string strSql;
        strSql = "Select * From DB_Productclass Where parentid =" + parentid + " and languages=" + info.languages("") + " Order By classorder";
        System.Data.DataTable dt = new System.Data.DataTable();
        dt = access.GreatDs(strSql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                typeid.Items.Add(new ListItem(space + "" + dr["classname"].ToString() + "", "" + dr["classid"].ToString() + ""));
                Display(dr["classid"].ToString(), "|-" + space);
            }
        }
    }

    # endregion

    #region "添加产品主大图片"

    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Request.QueryString["pid"] != null)
        {
            // Reloads the stored product on this postback, which also rebuilds spestr and spe,
            // since those fields are not kept between requests.
            upbind();
        }
        string photoupload;
        upload up = new upload();
        photoupload = up.Up(file1, "../../uploadfile/product/");
        // The returned code string indexes the Resup message array; "0" is the success case, after
        // which up.s holds the saved file name.
        Response.Write(up.Resup[Convert.ToInt32(photoupload)]);
        if (photoupload == "0")
        {
            bigpic.Text = up.s; //这个主图片所在的文本框的值
        }
        //小图片自动生成
        if (CheckBox1.Checked == true && photoupload == "0")
        {
            //自动生成缩略图
            imageName = up.s;
            string newpath = Server.MapPath("../../uploadfile/product");
            image = System.Drawing.Image.FromFile(newpath + "/" + imageName);
            // shopwidth and shopheight choose the mode: both positive gives an exact size; width
            // only gives mode W (its 120 height is recomputed); height only gives mode H; any
            // other combination gives 120x120. For example, an 800x600 picture with width 200 and
            // height 0 becomes 200x150.
            if (Convert.ToInt32(info.info1("", "shopwidth")) > 0 && Convert.ToInt32(info.info1("", "shopheight")) > 0)
            {
                MakeThumbnail(newpath + "\\" + imageName, newpath + "\\small" + imageName, Convert.ToInt32(info.info1("", "shopwidth")), Convert.ToInt32(info.info1("", "shopheight")), "HW");
            }
            else
            {
                if (Convert.ToInt32(info.info1("", "shopwidth")) > 0 && Convert.ToInt32(info.info1("", "shopheight")) == 0)
                {
                    MakeThumbnail(newpath + "\\" + imageName, newpath + "\\small" + imageName, Convert.ToInt32(info.info1("", "shopwidth")), 120, "W");
                }
                else if (Convert.ToInt32(info.info1("", "shopwidth")) == 0 && Convert.ToInt32(info.info1("", "shopheight")) > 0)
                {
                    MakeThumbnail(newpath + "\\" + imageName, newpath + "\\small" + imageName, 120, Convert.ToInt32(info.info1("", "shopheight")), "H");
                }
                else
                {
                    MakeThumbnail(newpath + "\\" + imageName, newpath + "\\small" + imageName, 120, 120, "HW");
                }
            }
            // The thumbnail is stored in the same folder under the same name with a "small"
            // prefix.
            smallpic.Text = "small" + imageName; //自动生成的文本框的值
            image.Dispose();
        }
    }

    /// <summary>
    /// Draws the chosen region of the original onto a new towidth x toheight canvas with
    /// high-quality interpolation and saves it as JPEG; mode fixes the size and the source region.
    /// </summary>
    public static void MakeThumbnail(string originalImagePath, string thumbnailPath, int width, int height, string mode)
    {
        originalImagePath = originalImagePath.Replace("\\", "/"); thumbnailPath = thumbnailPath.Replace("\\", "/");//Mono 的 GDI+ (libgdiplus) 不按 MONO_IOMAP 转换 "\\"
        System.Drawing.Image originalImage = System.Drawing.Image.FromFile(originalImagePath);

        int towidth = width;
        int toheight = height;

        int x = 0;
        int y = 0;
        int ow = originalImage.Width;
        int oh = originalImage.Height;

        switch (mode)
        {
            // Stretches to exactly width x height, so the aspect ratio can change; the default
            // case behaves the same.
            case "HW"://指定高宽缩放（可能变形）
                break;
            case "W"://指定宽，高按比例缩放
                // Integer math truncates: an 800x600 source with width 200 gives height
                // 600*200/800 = 150.
                toheight = originalImage.Height * width / originalImage.Width;
                break;
            case "H"://指定高，宽按比例缩放
                // An 800x600 source with height 100 gives width 800*100/600 = 133 after
                // truncation.
                towidth = originalImage.Width * height / originalImage.Height;
                break;
            case "Cut"://指定高宽裁减（不变形）
                // Crops a centred region with the target ratio: 800x600 to 100x100 compares 1.33 >
                // 1, keeps height 600, takes width 600 and starts at x = (800-600)/2 = 100.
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
                    // A taller source keeps its full width and crops height; towidth equals width
                    // in this mode, so the ratio is height/width.
                    oh = originalImage.Width * height / towidth;
                    x = 0;
                    y = (originalImage.Height - oh) / 2;
                }
                break;
            default:
                break;
        }

        //新建一个 Bitmap
        System.Drawing.Image bitmap = new System.Drawing.Bitmap(towidth, toheight);

        //新建一个 Graphics
        System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap);

        //设置高质量插值法
        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;

        //设置高质量，低速度呈现平滑程度
        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

        //清空画布并以透明背景色填充
        g.Clear(System.Drawing.Color.Transparent);

        //在指定位置并且按指定大小绘制原图片的指定部分
        g.DrawImage(originalImage, new System.Drawing.Rectangle(0, 0, towidth, toheight),
        new System.Drawing.Rectangle(x, y, ow, oh),
        System.Drawing.GraphicsUnit.Pixel);

        try
        {
            //以jpg格式保存缩略图
            bitmap.Save(thumbnailPath, System.Drawing.Imaging.ImageFormat.Jpeg);
        }
        catch (System.Exception e)
        {
            throw e;
        }
        finally
        {
            // The finally block releases both images and the Graphics whether or not Save throws.
            originalImage.Dispose();
            bitmap.Dispose();
            g.Dispose();
        }
    }

    #endregion

    #region "添加中产品图片"

    protected void Button2_Click(object sender, EventArgs e)
    {
        // Same reload as in Button1_Click, so the edit form keeps its spec rows after this
        // postback.
        if (Request.QueryString["pid"] != null) { upbind(); }
        string photoupload2;
        upload up = new upload();
        photoupload2 = up.Up(file2, "../../uploadfile/product/");
        Response.Write(up.Resup[Convert.ToInt32(photoupload2)]);
        if (photoupload2 == "0")
        {
            // Only on success does the uploaded name replace the small-picture path; no thumbnail
            // is generated here.
            smallpic.Text = up.s;
        }
    }

    #endregion

    #region "更新,修改商品信息"

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        //proid=自动生成
        string strSql, strSql2;
        string proid, protypeid, newcode;
        if (typeid.SelectedItem.Value.ToString() != "0")
        {
            protypeid = typeid.SelectedItem.Value.ToString();
        }
        else
        {
            protypeid = "0";
        }
        // The next id is the highest proid plus one, or 1 for an empty table; it is computed in
        // edit mode too but used only for inserts and the auto code.
        strSql = "select * from DB_Shoppro order by proid desc";
        System.Data.DataTable dt = new System.Data.DataTable();
        dt = access.GreatDs(strSql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            proid = (Convert.ToInt32(dt.Rows[0]["proid"]) + 1) + "";
        }
        else
        {
            proid = "1";
        }
        string proprice2;//如果输入的是-1，则自动用市场价*会员折扣来计算
        string[] strval, strpr;
        DataTable dt2;
        // An empty code is built from the shophou setting plus the id padded to five digits: id 42
        // gives prefix + "00042", and ids of 10000 and above get no padding.
        if (re.replace(procode.Value) == "")
        {
            //procode自动
            if (Convert.ToInt64(proid) < 10)
            {
                newcode = info.info1("", "shophou") + "0000" + proid;
            }
            else if (Convert.ToInt64(proid) < 100 && Convert.ToInt64(proid) >= 10)
            {
                newcode = info.info1("", "shophou") + "000" + proid;
            }
            else if (Convert.ToInt64(proid) < 1000 && Convert.ToInt64(proid) >= 100)
            {
                newcode = info.info1("", "shophou") + "00" + proid;
            }
            else if (Convert.ToInt64(proid) < 10000 && Convert.ToInt64(proid) >= 1000)
            {
                newcode = info.info1("", "shophou") + "0" + proid;
            }
            else
            {
                newcode = info.info1("", "shophou") + "" + proid;
            }
        }
        else
        {
            newcode = re.replace(procode.Value);
        }
        #region "添加,更新会员价格"

        // The loops below index strval and strpr in step, so at least one "text" field and as many
        // "textprice" values as names are expected in the post.
        strval = Request.Form.GetValues("text");//规格名称，每个输入框一项
        strpr = Request.Form.GetValues("textprice");//规格价格，与名称一一对应
        strSql = "select * from DB_memberank order by rankid asc";
        dt2 = new System.Data.DataTable();
        dt2 = access.GreatDs(strSql).Tables[0];
        if (dt2.Rows.Count > 0)
        {
            foreach (DataRow dr in dt2.Rows)
            {
                // "-1" derives the rank price from the market price and the rank's score3
                // percentage: proprice1 100 with score3 85 gives 85; any other input is parsed as
                // a float.
                if (re.replace(Request.Form["proprice2_" + (dr["rankid"].ToString())]) == "-1")
                {
                    //如果会员价格输入为-1，则用市场价来计算
                    proprice2 = Convert.ToSingle(re.replace(proprice1.Value)) * Convert.ToSingle(dr["score3"].ToString()) / 100 + "";//计算所得的会员价格
                }
                else
                {
                    //会员输入价格
                    proprice2 = Convert.ToSingle(re.replace(Request.Form["proprice2_" + (dr["rankid"].ToString())])) + "";
                }
                // Editing only updates existing rows matched by product and rank, so a rank
                // without a row for this product gets no price.
                if (Request.QueryString["pid"] != null)
                {
                    //更新数据库
                    strSql2 = "update [DB_Memberprice] set [price]=" + proprice2 + " where productid=" + re.replace(Request.QueryString["pid"]) + " and rankid=" + dr["rankid"].ToString() + "";
                    access.DoSql(strSql2);
                }
                else
                {
                    //写入数据库
                    strSql2 = "insert into [DB_Memberprice] (rankid,productid,[price]) values (" + dr["rankid"].ToString() + "," + proid + "," + proprice2 + ")";
                    access.DoSql(strSql2);
                }
            }
        }
        #endregion
        #region "添加，修改产品规格内容"
        if (Request.QueryString["pid"] != null)
        {
            #region "修改内容"
            // Must run before new specs are added: new rows have no content_/price_ fields, so
            // upcontent would reset their name to "" and price to 0.
            upcontent();//修改
            #endregion
            #region "添加新产品规格内容"
            //判断是否填加记录
            strSql = "select * from DB_Spe where proid=" + SqlNum(Request.QueryString["pid"]) + "";
            DataTable dt1;
            dt1 = new System.Data.DataTable();
            dt1 = access.GreatDs(strSql).Tables[0];
            // spe becomes "1" when any spec row already exists; otherwise it stays "0" unless a
            // new one is added below.
            if (dt1.Rows.Count > 0)
            {
                spe = "1";//存在数据
            }
            for (int i = 0; i < strval.Length; i++)
            {
                if (strval[i].ToString() != "")
                {
                    AddSpe(strval[i], strpr[i], Request.QueryString["pid"]);//添加规格名称,价格
                    spe = "1";
                }
            }
            #endregion
            #region "修改商品中的价格"
            // Checked is concatenated as True or False; the code field is written as typed,
            // without the auto code built above.
            strSql = "update DB_Shoppro set typeid=" + protypeid + ",proname='" + re.replace(proname.Value) + "',procode='" + re.replace(procode.Value) + "',propinpai=" + propinpai.SelectedValue + ",proprice1=" + re.replace(proprice1.Value) + ",proprice5=" + re.replace(proprice5.Value) + ",proprice3=" + re.replace(proprice3.Value) + ",proscore1=" + re.replace(proscore1.Value) + ",proscore2=" + re.replace(proscore2.Value) + ",proprice4=" + re.replace(proprice4.Text) + ",promsg='" + re.replace(promsg.Text) + "',iscuxao=" + iscuxao.Checked + ",prodate1='" + re.replace(prodate1.Text) + "',prodate2='" + re.replace(prodate2.Text) + "',propic1='" + re.replace(bigpic.Text) + "',propic2='" + re.replace(smallpic.Text) + "',spe=" + spe.ToString() + " where proid=" + SqlNum(Request.QueryString["pid"]) + "";
            access.DoSql(strSql);
            // The script shows a message, then reloads the edit URL; Response.End stops the page
            // so nothing after this runs.
            Response.Write("<script language='javascript'>alert('产品信息修改成功');window.location.href='goods_add.aspx?pid=" + HttpUtility.UrlEncode(Request.QueryString["pid"]) + "';</script>");
            Response.End();
            #endregion
        }
        else
        {
            #region "添加新产品规格内容"

            // Spec rows for a new product are inserted under the precomputed proid before the
            // product row exists, and only names that are not empty are used.
            for (int i = 0; i < strval.Length; i++)
            {
                if (strval[i].ToString() != "")
                {
                    AddSpe(strval[i], strpr[i], proid);//添加规格名称,价格
                    spe = "1";
                }
            }

            #endregion
            #region "添加商品"
            //写入商品数据
            strSql = "insert into DB_Shoppro ([proid],proname,procode,typeid,propinpai,proprice1,proprice3,proscore1,proscore2,proprice4,iscuxao,prodate1,prodate2,propic1,propic2,proku1,proku2,proisshow,proisp,visible,updatetime,languages,proprice5,promsg,spe) values (" + proid + ",'" + re.replace(proname.Value) + "','" + re.replace(newcode) + "'," + protypeid + "," + re.replace(propinpai.SelectedValue) + "," + re.replace(proprice1.Value) + "," + re.replace(proprice3.Value) + "," + re.replace(proscore1.Value) + "," + re.replace(proscore2.Value) + "," + re.replace(proprice4.Text) + "," + iscuxao.Checked + ",'" + re.replace(prodate1.Text) + "','" + re.replace(prodate2.Text) + "','" + re.replace(bigpic.Text) + "','" + re.replace(smallpic.Text) + "'," + re.replace(info.info1("", "shopmoku")) + "," + re.replace(info.info1("", "shopmoku")) + ",1,1,1,'" + DateTime.Now + "'," + info.languages("") + "," + re.replace(proprice5.Value) + ",'" + re.replace(promsg.Text) + "'," + spe.ToString() + ")";
            // Both stock columns take the shopmoku setting, the three flags start at 1, and
            // updatetime is the server's local time in its culture format.
            access.DoSql(strSql);
            // Reloads in edit mode for the new id.
            Response.Write("<script language='javascript'>alert('产品信息添加成功');window.location.href='goods_add.aspx?pid=" + proid + "';</script>");
            Response.End();
            #endregion
        }
        #endregion
    }

    #endregion
    #region "添加商品规格"
    /// <summary>
    /// A price that does not parse becomes 0 through SqlNum, and quotes in the name are doubled.
    /// </summary>
    private void AddSpe(string str, string strprice, string proid)
    {
        string strSql;
        strSql = "insert into DB_Spe(proid,spename,speprice) values(" + SqlNum(proid) + ",'" + SqlText(str) + "'," + SqlNum(strprice) + ")";
        access.DoSql(strSql);
    }
    #endregion
    #region "修改商品规格"
    /// <summary>
    /// Rewrites every stored spec row of the product from its posted content_{speid} and
    /// price_{speid} fields; a missing field gives an empty name and price 0.
    /// </summary>
    private void upcontent()
    {
        string strSql;
        strSql = "select * from DB_Spe where proid=" + SqlNum(Request.QueryString["pid"]) + " order by speid asc";
        System.Data.DataTable dt = new System.Data.DataTable();
        dt = access.GreatDs(strSql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                strSql = "update [DB_Spe] set [spename]='" + SqlText(Request.Form["content_" + dr["speid"].ToString()]) + "',speprice=" + SqlNum(Request.Form["price_" + dr["speid"].ToString()]) + " where speid=" + dr["speid"].ToString() + " and proid=" + SqlNum(Request.QueryString["pid"]) + "";
                access.DoSql(strSql);
            }
        }
    }
    #endregion
}
