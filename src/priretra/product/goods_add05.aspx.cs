/*
 * Admin page that edits related-product links in DB_Proxian for the product given by the pid query
 * string. lbRight holds the current links: each item's value is the linked proid and its text is a
 * name followed by a bracketed tag that stands for lian 1 or 0. ImageButton2 fills lbLeft with
 * products from DB_Shoppro, filtered by the typeid category and a keyword. The move buttons copy
 * items to lbRight with Radio1's value appended, or delete links from the database and drop them
 * from lbRight. ImageButton1 then rewrites DB_Proxian from every item left in lbRight.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class priretra_product_goods_add05 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        int pid;
        if (Request.QueryString["pid"] != null && !int.TryParse(Request.QueryString["pid"], out pid))
        {
            Response.End();
        }
        ImageButton1.Attributes["onclick"] = "return clicka();";
        if (!IsPostBack)
        {
            if (Request.QueryString["pid"] != null)
            {
                upbind();
            }
            // The category tree starts at parentid 267, so typeid lists only the classes below
            // class 267, indented by depth.
            Display("267", "|--");
        }
    }
    private void upbind()
    {
        string Sqlstr = "select * from DB_Proxian where proid=" + Request.QueryString["pid"];
        DataTable ds = new DataTable();
        ds = access.GreatDs(Sqlstr).Tables[0];
        if (ds.Rows.Count > 0)
        {
            foreach (DataRow dr in ds.Rows)
            {
                // lian 1 marks a link stored in both directions and gets the tag that ImageButton1
                // turns back into a reverse row; any other value gets the other tag.
                if (dr["lian"].ToString() == "1")
                {
                    lbRight.Items.Add(new ListItem(dr["pronames"].ToString() + "-[双向关联]", dr["proids"].ToString()));
                }
                else
                {
                    lbRight.Items.Add(new ListItem(dr["pronames"].ToString() + "-[单向关联]", dr["proids"].ToString()));
                }
                
            }
        }
    }
    /// <summary>
    /// Walks the tree depth first: each class is added and then its children, with one more '|-'
    /// per level. Example: a child of a top class gets the prefix '|-|--'. The recursion stops at
    /// classes that have no children.
    /// </summary>
    private void Display(string parentid, string space)
    {
        string SqlStr = "Select * From DB_Productclass Where parentid =" + parentid + " and languages=" + info.languages("") + " Order By classorder";
        DataTable ds = new DataTable();
        ds = access.GreatDs(SqlStr).Tables[0];
        if (ds.Rows.Count > 0)
        {
            foreach (DataRow dr in ds.Rows)
            {
                typeid.Items.Add(new ListItem("" + space + "" + dr["classname"].ToString() + "", "" + dr["classid"].ToString() + ""));
                Display(dr["classid"].ToString(), "|-" + space);
            }
        }
    }
    protected void btnToAllRight_Click(object sender, EventArgs e)
    {
        string flag = "";
        if (lbLeft.Items.Count > 0)
        {
            AddItemFromSourceListBox(lbLeft, lbRight,flag);
        }
    }

    protected void btnToRight_Click(object sender, EventArgs e)
    {
        string flag = "1";
        if (lbLeft.SelectedItem != null)
        {
            AddItemFromSourceListBox(lbLeft, lbRight,flag);
        }
    }

    /// <summary>
    /// Each copy gets " -" plus Radio1's value appended to its text, and that value later serves as
    /// the link tag. With flag "1", only selected items are copied, and the target is checked
    /// against sourceBox.SelectedValue, which is the first selected item. If that value is already
    /// listed, nothing is copied.
    /// </summary>
    private void AddItemFromSourceListBox(ListBox sourceBox, ListBox targetBox,string flag)
    {
        string exist = "0";
        foreach (ListItem i in targetBox.Items)
        {
            if (sourceBox.SelectedValue.ToString() == i.Value.ToString())
            {
                exist = "1";
                break;
            }
        }
        if (flag.ToString() == "1")
        {
            foreach (ListItem li in sourceBox.Items)
            {
                if (li.Selected && !targetBox.Items.Contains(li) && exist.ToString() == "0")
                {
                    targetBox.Items.Add(new ListItem(li + "-" + Radio1.SelectedValue.ToString()+"", "" + sourceBox.SelectedValue.ToString() + ""));
                }
            }
        }
        else
        {
            // For the copy-all case, duplicates are skipped by value, so a product that is already
            // listed keeps its existing tag.
            foreach (ListItem li in sourceBox.Items)
            {
                if (targetBox.Items.FindByValue(li.Value) == null)
                {
                    targetBox.Items.Add(new ListItem(li + "-" + Radio1.SelectedValue.ToString() + "", "" + li.Value + ""));
                }        
            }        
        }
    }
    protected void btnToLeft_Click(object sender, EventArgs e)
    {
        if (lbRight.SelectedItem != null)
        {
            string Sqlstr,chaxun;
            DataTable ds;
            // ToId sends the value through int.Parse, so only an integer reaches the SQL; a
            // non-numeric value throws FormatException.
            string proids = ToId(lbRight.SelectedValue.ToString());
            chaxun = "select * from DB_Proxian where proids=" + proids + " and proid=" + Request.QueryString["pid"].ToString() + "";
            ds = access.GreatDs(chaxun).Tables[0];
            if (ds.Rows.Count > 0)
            {
                // Only the first matching row's lian decides. For lian 1, the reverse row with
                // proid and proids swapped is deleted along with the forward row.
                if (ds.Rows[0]["lian"].ToString() == "1")
                {
                    Sqlstr = "delete from DB_Proxian where proid=" + proids + " and  proids=" + Request.QueryString["pid"].ToString() + "";
                    access.DoSql(Sqlstr);
                    Sqlstr = "delete from DB_Proxian where proids=" + proids + " and  proid=" + Request.QueryString["pid"].ToString() + "";
                    access.DoSql(Sqlstr);
                }
                else
                {
                    Sqlstr = "delete from DB_Proxian where proids=" + proids + " and  proid=" + Request.QueryString["pid"].ToString() + "";
                    access.DoSql(Sqlstr);
                }
            }
            // The item is removed from the list even when no database row existed, as for an item
            // copied from lbLeft but not yet saved.
            RemoveSelectedItem(lbRight);
        }
    }
    protected void btnToAllLeft_Click(object sender, EventArgs e)
    {
        string Sqlstr, chaxun;
        DataTable ds;
        foreach (ListItem li in lbRight.Items){
            string proids = ToId(li.Value);
            chaxun = "select * from DB_Proxian where proids=" + proids + " and proid=" + Request.QueryString["pid"].ToString() + "";
            ds = access.GreatDs(chaxun).Tables[0];
            if (ds.Rows.Count > 0)
            {
                if (ds.Rows[0]["lian"].ToString() == "1")
                {
                    Sqlstr = "delete from DB_Proxian where proid=" + proids + " and  proids=" + Request.QueryString["pid"].ToString() + "";
                    access.DoSql(Sqlstr);
                    Sqlstr = "delete from DB_Proxian where proids=" + proids + " and  proid=" + Request.QueryString["pid"].ToString() + "";
                    access.DoSql(Sqlstr);
                }
                else
                {
                    Sqlstr = "delete from DB_Proxian where proids=" + proids + " and  proid=" + Request.QueryString["pid"].ToString() + "";
                    access.DoSql(Sqlstr);
                }
            }
        }
        // Clears every item in lbRight, matching the loop above that deleted each item's rows.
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
        // Removing at the current SelectedIndex until it becomes -1 handles several selected
        // items, because indexes shift after each removal.
        while (listControl.SelectedIndex != -1)
        {
            listControl.Items.RemoveAt(listControl.SelectedIndex);
        }
    }
    private static string ToId(string value)
    {
        return int.Parse(value).ToString();
    }
    /// <summary>
    /// For each lbRight item, deletes the forward row and any reverse row with lian=1, then inserts
    /// the rows again, so saving twice still leaves one copy. Example: pid 5 and value 8 tagged for
    /// lian 1 deletes (5,8) and (8,5,lian 1), then inserts (5,8,listed name,1) and (8,5,product 5's
    /// proname,1).
    /// </summary>
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        if (Request.QueryString["pid"] != null)
        {
            string Sqlstr,chaxun;
            DataTable ds;
            string[] Arrays;
            string itemtext;
            for(int i=0;i<lbRight.Items.Count;i++){
                itemtext = lbRight.Items[i].Text;
                // Splitting at the last '-[' keeps a name that itself contains '-[' whole.
                // Arrays[0] is the name and Arrays[1] starts at '[' and holds the tag.
                Arrays = new string[] { itemtext.Substring(0, itemtext.LastIndexOf("-[")), itemtext.Substring(itemtext.LastIndexOf("-[") + 1) };
                string proids = ToId(lbRight.Items[i].Value.ToString());
                chaxun = "Select * From DB_Proxian Where ((proid =" + Request.QueryString["pid"].ToString() + " and proids=" + proids + ") or (proid =" + proids + " and proids=" + Request.QueryString["pid"].ToString() + "))";
                ds = new DataTable();
                ds = access.GreatDs(chaxun).Tables[0];
                if (ds.Rows.Count > 0)
                {
                        Sqlstr = "delete from DB_Proxian Where ((proid =" + Request.QueryString["pid"].ToString() + " and proids=" + proids + ") or (proid =" + proids + " and proids=" + Request.QueryString["pid"].ToString() + " and lian=1))";
                        access.DoSql(Sqlstr);
                }
                if (Arrays[1].ToString().Trim() == "[双向关联]")
                {
                    Sqlstr = "insert into DB_Proxian (proid,proids,pronames,lian) values (" + Request.QueryString["pid"].ToString() + "," + proids + ",'" + Arrays[0].ToString().Replace("'", "''") + "',1)";
                    access.DoSql(Sqlstr);
                    // The reverse row copies its pronames from product pid's own proname with
                    // INSERT ... SELECT, since the list item only carries the linked product's
                    // name.
                    Sqlstr = "insert into DB_Proxian (proid,proids,pronames,lian) select " + proids + "," + Request.QueryString["pid"].ToString() + ",proname,1 from DB_Shoppro where proid=" + Request.QueryString["pid"].ToString() + "";
                    access.DoSql(Sqlstr);
                }
                else
                {
                    Sqlstr = "insert into DB_Proxian (proid,proids,pronames,lian) values (" + Request.QueryString["pid"].ToString() + "," + proids + ",'" + Arrays[0].ToString().Replace("'", "''") + "',0)";
                    access.DoSql(Sqlstr);
                }
            }
            Response.Write("<script language='javascript'>window.location.href='goods_add05.aspx?pid=" + HttpUtility.UrlEncode(Request.QueryString["pid"]) + "';</script>");
            Response.End();
        }        
    }
    /// <summary>
    /// Appends visible products of the current language to lbLeft and leaves out pid itself. A
    /// typeid value of "0" skips the category filter; any other value matches that exact typeid
    /// only. Rows whose proid is already in lbLeft are skipped, so repeated searches add up without
    /// duplicates.
    /// </summary>
    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        string exist = "0";
        string SqlStr = "select * from DB_Shoppro where visible=true and languages=" + info.languages("") + " ";
        if (Request.QueryString["pid"] != null)
        {
            SqlStr = SqlStr + " and proid<>" + Request.QueryString["pid"].ToString() + "";
        }
        if (typeid.SelectedValue.ToString() != "0")
        {
            SqlStr = SqlStr + " and typeid=" + ToId(typeid.SelectedValue.ToString()) + "";
        }
        // The keyword goes through re.replace and then matches proname or procode as a substring.
        if (re.replace(keyname.Value.ToString()) != "")
        {
            SqlStr = SqlStr + " and (proname like '%" + re.replace(keyname.Value.ToString()) + "%' or procode like '%" + re.replace(keyname.Value.ToString()) + "%')";
        }
        DataTable ds = new DataTable();
        ds = access.GreatDs(SqlStr).Tables[0];
        if (ds.Rows.Count > 0)
        {
            foreach (DataRow dr in ds.Rows)
            {
                exist = "0";
                for (int i = 0; i < lbLeft.Items.Count; i++)
                {
                    if (dr["proid"].ToString() == lbLeft.Items[i].Value.ToString())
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
}
