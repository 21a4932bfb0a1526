/*
 * Edits the related-product list (DB_Propei rows) for the product given by pid. Every request
 * builds a script array of all visible products for the page. First load also lists existing links
 * in lbRight and fills the category dropdown as an indented tree. A search adds matching products
 * to lbLeft, and moving an item right tags it as "name-[price]". Moving items left deletes their
 * rows at once. Saving parses each right-hand item back into name and price, then replaces its
 * row.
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
using System.Data.SqlClient;

public partial class priretra_product_goods_add06 : System.Web.UI.Page
{
    //定义商品数组脚本字符串
    protected string strAreaData;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        // Changing the selection in lbLeft calls the page script changearea1, which uses the
        // subcat array built below.
        lbLeft.Attributes.Add("onchange", "changearea1()");
        // The script is rebuilt on every request, postbacks included, so the array is always
        // present in the rendered page.
        strAreaData = "<script language = 'JavaScript' type='text/javascript'>var onecount; onecount=0; subcat = new Array(); ";
        string sql = "select * from DB_Shoppro where visible=true";
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        int i1 = 0;
        for (int j = 0; j < dt.Rows.Count; j++)
        {
            // Each entry pairs columns 5 and 0 by position, e.g. row j=0 gives subcat[0] = new
            // Array(col5, col0). i1 ends equal to the row count.
            strAreaData += "subcat[" + j.ToString() + "] = new Array('" + dt.Rows[j][5].ToString().Trim() + "','" + dt.Rows[j][0].ToString().Trim() + "'); ";
            i1++;
        }
        strAreaData += "onecount=" + i1.ToString() + "; </script>";
        ImageButton1.Attributes["onclick"] = "return clicka();";
        if (!IsPostBack)
        {
            if (Request.QueryString["pid"] != null)
            {
                upbind();
            }
            // Display runs once on first load and starts from parent id "268" with the prefix
            // "|--".
            Display("268", "|--");
        }
    }
    #region  bind the style classify
    /// <summary>
    /// Depth-first: each class is added and then its children with one more "|-", e.g. child A
    /// shows as "|--A" and A's child B as "|-|--B". Within a level, items are ordered by
    /// classorder.
    /// </summary>
    private void Display(string parentid, string space)
    {
        string sql;
        sql = "Select * From DB_Productclass Where parentid =" + parentid + " and languages=" + info.languages("") + " Order By classorder";

        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];

        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                this.typeid.Items.Add(new ListItem(space + "" + dr["classname"] + "", "" + dr["classid"] + ""));
                Display(dr["classid"].ToString(), "|-" + space);
            }
        }
    }
    #endregion

    /// <summary>
    /// Item text is built as "name-[price]" with proids as the value. ImageButton1_Click later
    /// splits this format at the last "-[".
    /// </summary>
    private void upbind()
    {
        string strSql = "select * from DB_Propei where proid=" + SqlNumber(Request.QueryString["pid"]);
        DataTable dt = new DataTable();
        dt = access.GreatDs(strSql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                lbRight.Items.Add(new ListItem(dr["pronames"].ToString() + "-[" + dr["price"].ToString() + "]", dr["proids"].ToString()));
            }
        }
    }

    /// <summary>
    /// The search excludes the product being edited, and a typeid of "0" means no category filter.
    /// Results are appended to lbLeft, so repeated searches add up.
    /// </summary>
    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        string exist = "0";
        string sql = "select * from DB_Shoppro where visible=true and languages=" + info.languages("") + " ";
        if (Request.QueryString["pid"] != null)
        {
            sql += " and proid<>" + SqlNumber(Request.QueryString["pid"].ToString()) + "";
        }

        if (typeid.SelectedValue.ToString() != "0")
        {
            sql += " and typeid=" + typeid.SelectedValue.ToString() + "";
        }

        if (re.replace(keyname.Value.ToString()) != "")
        {
            sql += " and (proname like '%" + re.replace(keyname.Value.ToString()) + "%' or procode like '%" + re.replace(keyname.Value.ToString()) + "%')";
        }
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];

        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                // exist is reset for each row, so only ids already in lbLeft are skipped.
                exist = "0";
                //查询出所有的属性，如果已存在，，或者exist设为1,不再添加
                for (int n = 0; n < lbLeft.Items.Count; n++)
                {
                    if (dr["proid"].ToString() == lbLeft.Items[n].Value.ToString())
                    {
                        exist = "1";
                        break;
                    }
                }
                if (exist.ToString() == "0")
                {
                    lbLeft.Items.Add(new ListItem(dr["proname"].ToString(), dr["proid"].ToString()));
                }
            }
        }
    }
    protected void btnToRight_Click(object sender, EventArgs e)
    {
        // Nothing happens unless an item in lbLeft is selected.
        if (lbLeft.SelectedItem != null)
        {
            AddItemFromSourceListBox(lbLeft, lbRight);
        }
    }

    private void AddItemFromSourceListBox(ListBox sourceBox, ListBox targetBox)
    {
        // The duplicate check compares the source's SelectedValue, which is the first selected
        // item, with every target value.
        string exist = "0";
        //判断有没有添加过，，添加过exist设为1,不再添加
        foreach (ListItem lb2 in targetBox.Items)
        {
            if (sourceBox.SelectedValue.ToString() == lb2.Value.ToString())
            {
                exist = "1";
                break;
            }
        }

        foreach (ListItem lb in sourceBox.Items)
        {
            if (lb.Selected && !targetBox.Items.Contains(lb) && exist.ToString() == "0")
            {
                // "" + lb uses ListItem.ToString, which returns Text. For example, "Pen" with
                // price 3.5 becomes "Pen-[3.5]".
                targetBox.Items.Add(new ListItem("" + lb + "-[" + price.Value.ToString() + "]", "" + sourceBox.SelectedValue.ToString() + ""));
            }
        }
    }

    protected void btnToLeft_Click(object sender, EventArgs e)
    {
        // The DB_Propei row is deleted right away, before any save. pid must be in the query
        // string, since its ToString call would otherwise throw.
        if (lbRight.SelectedItem != null)
        {
            string sqlc = "delete from DB_Propei where proids=" + lbRight.SelectedValue.ToString() + " and  proid=" + SqlNumber(Request.QueryString["pid"].ToString()) + "";
            access.DoSql(sqlc);
            RemoveSelectedItem(lbRight);
        }
    }

    protected void btnToAllLeft_Click(object sender, EventArgs e)
    {
        string sqlc;
        // Each listed link is deleted from the database before the box is cleared.
        foreach (ListItem lb in lbRight.Items)
        {
            sqlc = "delete from DB_Propei where proids=" + lb.Value + " and  proid=" + SqlNumber(Request.QueryString["pid"].ToString()) + "";
            access.DoSql(sqlc);
        }
        RemoveSelectedItemAll(lbRight);
    }

    private void RemoveSelectedItemAll(ListBox listControl)
    {
        if (listControl.Items.Count > 0)
        {
            listControl.Items.Clear();
        }
    }
    private void RemoveSelectedItem(ListBox listControl)
    {
        // SelectedIndex returns the first selected item, so the loop removes every selected item
        // one at a time.
        while (listControl.SelectedIndex != -1)
        {
            listControl.Items.RemoveAt(listControl.SelectedIndex);
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string sql;
        // Saving does nothing without a pid.
        if (Request.QueryString["pid"] != null)
        {
            string strSql;
            string price = "";
            string itemtext;
            string[] temp2;
            for (int i = 0; i < lbRight.Items.Count; i++)
            {
                itemtext = lbRight.Items[i].Text;
                // Every item text must contain "-[" because Substring with -1 throws. LastIndexOf
                // lets a name that itself contains "-[" still split at the price. For example,
                // "Pen-[3.5]" gives the name "Pen", the second part "[3.5]" and the price "3.5".
                int separator = itemtext.LastIndexOf("-[");
                temp2 = new string[] { itemtext.Substring(0, separator), itemtext.Substring(separator + 1) };
                price = temp2[1].ToString().Trim().Replace("[", "").Replace("]", "");
                strSql = "Select * From DB_Propei Where proid =" + SqlNumber(Request.QueryString["pid"].ToString()) + " and proids=" + lbRight.Items[i].Value.ToString() + "";
                DataTable dt = new DataTable();
                dt = access.GreatDs(strSql).Tables[0];
                // An existing row for the same pair is deleted first, so a save replaces the first
                // match instead of adding to it.
                if (dt.Rows.Count > 0)
                {
                    sql = "delete from DB_Propei where propeiid=" + dt.Rows[0]["propeiid"].ToString() + "";
                    access.DoSql(sql);

                }
                sql = "insert into DB_Propei (proid,proids,pronames,price) values (" + SqlNumber(Request.QueryString["pid"].ToString()) + "," + lbRight.Items[i].Value.ToString() + ",'" + SqlText(temp2[0].ToString()) + "'," + SqlDecimal(price.ToString()) + ")";
                access.DoSql(sql);

            }
            // The redirect reloads the page with pid URL-encoded, so the list is rebuilt from the
            // saved rows.
            Response.Write("<script language='javascript'>window.location.href='goods_add06.aspx?pid=" + HttpUtility.UrlEncode(Request.QueryString["pid"]) + "';</script>");
            Response.End();
        }
    }

    /// <summary>
    /// Parses a long, or returns "0" for text that does not parse or for null.
    /// </summary>
    private static string SqlNumber(string value)
    {
        long number;
        return long.TryParse(value, out number) ? number.ToString() : "0";
    }

    /// <summary>
    /// Parses with invariant culture and keeps the scale, e.g. "1,250.50" gives "1250.50" and "abc"
    /// gives "0".
    /// </summary>
    private static string SqlDecimal(string value)
    {
        decimal number;
        return decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number) ? number.ToString(CultureInfo.InvariantCulture) : "0";
    }

    /// <summary>
    /// Doubles single quotes, e.g. O'Neil becomes O''Neil. Null is returned as null.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

}
