/*
 * Shows an admin table for editing several DB_shoppro products at once and saves it back. Bind
 * builds the whole table as HTML text in Labelcontent: one header cell per DB_memberank row, then
 * one row for each product id in the pid query string, with inputs named by field and product id.
 * ImageButton1_Click reads those same names from Request.Form, checks that each value is numeric,
 * and updates DB_Shoppro and DB_memberprice product by product. The input names are the only link
 * between the two methods, so renaming them on one side breaks the save.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public class priretra_product_goods_batch_select_add : System.Web.UI.Page
{
    protected Label Labelcontent;
    protected ImageButton ImageButton2;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        // The table is built only on the first request; the save handler reads the submitted
        // inputs instead.
        if (!IsPostBack)
        {
            Bind();
        }
    }

    /// <summary>
    /// Allows only a sign and a decimal point, so "-3" and "2.5" pass while "", null and "1,000"
    /// fail. Each value the save handler writes unquoted into SQL goes through it first.
    /// </summary>
    private static bool IsNum(string value)
    {
        decimal number;
        return decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number);
    }

    private void Bind()
    {
        Labelcontent.Text = "<table width='98%' border='0' cellpadding='0' cellspacing='1'><tr bgcolor='#E2E7EB'><td align='left' class='title01' height='25'>商品名称</td><td align='left' class='title01'>进货价</td><td align='left' class='title01'>本店价格</td>";
        String SQL = "Select * From DB_memberank";
        DataTable dt = new DataTable();
        dt = access.GreatDs(SQL).Tables[0];
        // Each rank adds one header cell after the three fixed leading columns.
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                Labelcontent.Text += "<td align='left' class='title01'>" + dr["rank"].ToString() + "</td>";
            }
        }
        Labelcontent.Text += "<td align='left' class='title01'>积分购买</td><td align='left' class='title01'>赠送积分</td><td align='left' class='title01'>库存</td><td align='left' class='title01'>品牌</td></tr>";
        // The pattern allows only digits and commas, so a value like "3,7,12" goes straight into
        // the IN list. Without a matching pid, only the header row is rendered.
        if (Request.QueryString["pid"] != null && Regex.IsMatch(Request.QueryString["pid"], "^[0-9,]+$"))
        {
            string SQL1 = "Select * From DB_shoppro Where proid in (" + Request.QueryString["pid"] + ")";
            DataTable dt1 = new DataTable();
            dt1 = access.GreatDs(SQL1).Tables[0];
            if (dt1.Rows.Count > 0)
            {
                foreach (DataRow dr1 in dt1.Rows)
                {
                    Labelcontent.Text += "<tr>";
                    Labelcontent.Text += "<td>" + dr1["proname"].ToString() + "</td>";
                    // Input names follow field_productid, e.g. proprice5_7 for product 7, and the
                    // save handler reads them back by exactly that name.
                    Labelcontent.Text += "<td><input id='proprice5_" + dr1["proid"].ToString() + "' value='" + dr1["proprice5"].ToString() + "' name='proprice5_" + dr1["proid"].ToString() + "' runat='server' size='2' /></td>";
                    Labelcontent.Text += "<td><input id='proprice1_" + dr1["proid"].ToString() + "' value='" + dr1["proprice1"].ToString() + "' name='proprice1_" + dr1["proid"].ToString() + "' runat='server' size='2' /></td>";
                    SQL = "Select * From DB_memberprice where productid=" + dr1["proid"].ToString() + "";
                    DataTable dt2 = new DataTable();
                    dt2 = access.GreatDs(SQL).Tables[0];
                    if (dt2.Rows.Count > 0)
                    {
                        // Adds one price cell per DB_memberprice row of this product, named
                        // proprice2_productid_rankid, e.g. proprice2_7_2 for rank 2. A product
                        // with no such rows gets no cells here.
                        foreach (DataRow dr2 in dt2.Rows)
                        {
                            Labelcontent.Text += "<td><input id='proprice2_" + dr1["proid"].ToString() + "_" + dr2["rankid"].ToString() + "' value='" + dr2["price"].ToString() + "' name='proprice2_" + dr1["proid"].ToString() + "_" + dr2["rankid"].ToString() + "' runat='server' size='2' /></td>";
                        }
                    }
                    Labelcontent.Text += "<td><input id='proscore2_" + dr1["proid"].ToString() + "' value='" + dr1["proscore2"].ToString() + "' name='proscore2_" + dr1["proid"].ToString() + "' runat='server' size='2' /></td>";
                    Labelcontent.Text += "<td><input id='proscore1_" + dr1["proid"].ToString() + "' value='" + dr1["proscore1"].ToString() + "' name='proscore1_" + dr1["proid"].ToString() + "' runat='server' size='2' /></td>";
                    Labelcontent.Text += "<td><input id='proku1_" + dr1["proid"].ToString() + "' value='" + dr1["proku1"].ToString() + "' name='proku1_" + dr1["proid"].ToString() + "' runat='server' size='2' /></td>";
                    Labelcontent.Text += "<td><select name='propinpai_" + dr1["proid"].ToString() + "' id='propinpai_" + dr1["proid"].ToString() + "' runat='server'><option value='0'>请选择</option>";
                    // The brand list is queried again for every product row. Option 0 stays the
                    // default unless a visible brand's id equals the product's propinpai.
                    SQL = "Select * From DB_pinpai where visible=true";
                    DataTable dt4 = new DataTable();
                    dt4 = access.GreatDs(SQL).Tables[0];
                    if (dt4.Rows.Count > 0)
                    {
                        foreach (DataRow dr4 in dt4.Rows)
                        {
                            if (dr1["propinpai"].ToString() == dr4["pinpaiid"].ToString())
                            {
                                Labelcontent.Text += "<option value='" + dr4["pinpaiid"].ToString() + "' selected>" + dr4["pinpainame"].ToString() + "</option>";
                            }
                            else
                            {
                                Labelcontent.Text += "<option value='" + dr4["pinpaiid"].ToString() + "'>" + dr4["pinpainame"].ToString() + "</option>";
                            }
                        }
                    }
                    Labelcontent.Text += "</select></td></tr>";
                }
            }
        }
        Labelcontent.Text += "</table>";
    }

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        // Without pid, the handler saves nothing and writes no script.
        if (Request.QueryString["pid"] != null)
        {
            string[] arr = Request.QueryString["pid"].ToString().Split(',');
            for (int b = 0; b < arr.Length; b++)
            {
                // Empty, "0" and non-numeric items are skipped, so "3,,7,0" updates only products
                // 3 and 7.
                if (arr[b].ToString() != "0" && arr[b].ToString() != "" && IsNum(arr[b]))
                {
                    // A missing field reads as null and fails the check. On failure the response
                    // ends with an alert and history.back, but products earlier in the list are
                    // already saved.
                    if (!IsNum(Request.Form["proprice5_" + arr[b]]) || !IsNum(Request.Form["proprice1_" + arr[b]]) || !IsNum(Request.Form["proscore1_" + arr[b]]) || !IsNum(Request.Form["proscore2_" + arr[b]]) || !IsNum(Request.Form["proku1_" + arr[b]]) || !IsNum(Request.Form["propinpai_" + arr[b]]))
                    {
                        Response.Write("<script language='javascript'>alert('商品编号" + arr[b] + "的价格、积分或库存不是数字，未能全部保存！');history.back();</script>");
                        Response.End();
                    }
                    // A propinpai of 0, the placeholder option, is written as it stands.
                    string SQL = "update DB_Shoppro set proprice5=" + Request.Form["proprice5_" + arr[b]] + ",proprice1=" + Request.Form["proprice1_" + arr[b]] + ",proscore1=" + Request.Form["proscore1_" + arr[b]] + ",proscore2=" + Request.Form["proscore2_" + arr[b]] + ",proku1=" + Request.Form["proku1_" + arr[b]] + ",propinpai=" + Request.Form["propinpai_" + arr[b]] + " where proid=" + arr[b] + "";
                    access.DoSql(SQL);
                    // Member prices are updated only for rank rows that already exist for the
                    // product; no new DB_memberprice rows are added.
                    SQL = "Select * From DB_memberprice where productid=" + arr[b] + "";
                    DataTable dt = new DataTable();
                    dt = access.GreatDs(SQL).Tables[0];
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            if (IsNum(Request.Form["proprice2_" + arr[b] + "_" + dr["rankid"].ToString()]))
                            {
                                SQL = "update DB_memberprice set [price]=" + Request.Form["proprice2_" + arr[b] + "_" + dr["rankid"].ToString()] + " where rankid=" + dr["rankid"].ToString() + " and productid=" + arr[b] + "";
                                access.DoSql(SQL);
                            }
                            else
                            {
                                // Ending here leaves this product's row and any rank prices
                                // already handled for it updated.
                                Response.Write("<script language='javascript'>alert('商品编号" + arr[b] + "的价格、积分或库存不是数字，未能全部保存！');history.back();</script>");
                                Response.End();
                            }
                        }
                    }
                }
            }
            Response.Write("<script language='javascript'>alert('更新成功！');window.location.href='goods_batch_select.aspx';</script>");
            Response.End();
        }
    }
}
