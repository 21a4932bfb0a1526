/*
 * Manages the news items linked to a product through DB_Pronew rows, which pair a proid with a
 * newsid. ImageButton2_Click fills lbLeft with search results, and lbRight shows the linked items,
 * loaded on the first request with pid. Moving items to the right changes only the list until
 * ImageButton1_Click rewrites a DB_Pronew row for each item in lbRight. Removing items from the
 * right deletes their DB_Pronew rows immediately.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class priretra_product_goods_add07 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        ImageButton1.Attributes["onclick"] = "return clicka();";
        if (!IsPostBack && Request.QueryString["pid"] != null)
        {
            upbind();
        }
    }
    /// <summary>
    /// For each link row of this product, looks up the news name. Links whose newsid has no DB_News
    /// row are left out of lbRight.
    /// </summary>
    private void upbind()
    {
        string sql = "select * from DB_Pronew where proid=" + Convert.ToInt32(Request.QueryString["pid"]);
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow r in dt.Rows)
            {
                string sq = "select top 1 * from DB_News where newsid=" + r["newsid"].ToString();
                DataTable dtnews = new DataTable();
                dtnews = access.GreatDs(sq).Tables[0];
                if (dtnews.Rows.Count > 0)
                {
                    lbRight.Items.Add(new ListItem(dtnews.Rows[0]["newsname"].ToString() + "", r["newsid"].ToString()));
                }
            }
        }
    }
    /// <summary>
    /// An empty flag makes AddItemFromSourceListBox copy every left item, not only the selected
    /// ones.
    /// </summary>
    protected void btnToAllRight_Click(object sender, EventArgs e)
    {
        String flag = "";
        if (lbLeft.Items.Count > 0)
        {
            AddItemFromSourceListBox(lbLeft, lbRight, flag);
        }
    }

    /// <summary>
    /// Flag "1" copies only the selected items, and only when something is selected.
    /// </summary>
    protected void btnToRight_Click(object sender, EventArgs e)
    {
        String flag = "1";
        if (lbLeft.SelectedItem != null)
        {
            AddItemFromSourceListBox(lbLeft, lbRight, flag);
        }
    }
    /// <summary>
    /// In flag "1" mode, nothing is copied if the target already contains the source's
    /// SelectedValue, which is the first selected item. In copy-all mode, FindByValue skips every
    /// value already present, so repeated clicks add no duplicates.
    /// </summary>
    private void AddItemFromSourceListBox(ListBox sourceBox, ListBox targetBox, String flag)
    {
        string exist = "0";
        foreach (ListItem item in targetBox.Items)
        {
            if (sourceBox.SelectedValue.ToString() == item.Value.ToString())
            {
                exist = "1";
                break;
            }
        }
        if (flag.ToString() == "1")
        {
            foreach (ListItem item in sourceBox.Items)
            {
                if (item.Selected && !targetBox.Items.Contains(item) && exist.ToString() == "0")
                {
                    targetBox.Items.Add(new ListItem(item.Text, "" + sourceBox.SelectedValue.ToString() + ""));
                }
            }
        }
        else
        {            
            foreach (ListItem item in sourceBox.Items)
            {
                if (targetBox.Items.FindByValue(item.Value) == null)
                {
                    targetBox.Items.Add(new ListItem(item.Text, "" + item.Value + ""));
                }
            }
        }

    }
    /// <summary>
    /// The DB_Pronew row is deleted at once, and no save click is needed. The item then leaves the
    /// list.
    /// </summary>
    protected void btnToLeft_Click(object sender, EventArgs e)
    {
        if (lbRight.SelectedItem != null)
        {
            string sqlStri = "delete from DB_Pronew where newsid=" + lbRight.SelectedValue.ToString() + " and  proid=" + Convert.ToInt32(Request.QueryString["pid"]) + "";
            access.DoSql(sqlStri);
            RemoveSelectedItem(lbRight);
        }
    }
    
    /// <summary>
    /// Deletes one DB_Pronew row per listed newsid, and then empties lbRight.
    /// </summary>
    protected void btnToAllLeft_Click(object sender, EventArgs e)
    {
        foreach (ListItem item in lbRight.Items)
        {
            string sqls = "delete from DB_Pronew where newsid=" + item.Value + " and  proid=" + Convert.ToInt32(Request.QueryString["pid"]) + "";
            access.DoSql(sqls);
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
    /// <summary>
    /// SelectedIndex returns the lowest selected index, so the loop removes selected items one at a
    /// time until none remain selected.
    /// </summary>
    private void RemoveSelectedItem(ListBox listControl)
    {
        while (listControl.SelectedIndex != -1)
        {
            listControl.Items.RemoveAt(listControl.SelectedIndex);
        }
    }
    /// <summary>
    /// For each item in lbRight, the first existing row for that newsid and pid is deleted and a
    /// fresh row is inserted. For example, three listed items that were already linked once each
    /// end with one row apiece.
    /// </summary>
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        if (Request.QueryString["pid"] != null)
        {
            string sqlStr;
            for (int i = 0; i < lbRight.Items.Count; i++)
            {
                string sq = "Select * From DB_Pronew Where newsid =" + lbRight.Items[i].Value.ToString() + " and proid=" + Convert.ToInt32(Request.QueryString["pid"]) + "";
                DataTable dtr = new DataTable();
                dtr = access.GreatDs(sq).Tables[0];
                if (dtr.Rows.Count > 0)
                {
                    sqlStr = "delete from DB_Pronew where pronewid=" + dtr.Rows[0]["pronewid"].ToString() + "";
                    access.DoSql(sqlStr);
                }
                sqlStr = "insert into DB_Pronew (proid,newsid) values (" + Convert.ToInt32(Request.QueryString["pid"]) + "," + lbRight.Items[i].Value.ToString() + ")";
                access.DoSql(sqlStr);              
            }
            Response.Write("<script language='javascript'>window.location.href='goods_add07.aspx?pid=" + HttpUtility.UrlEncode(Request.QueryString["pid"]) + "';</script>");
            Response.End();
        }
    }
    /// <summary>
    /// Lists visible news for the current language, with a LIKE filter when the keyword box is not
    /// empty. Results are appended to lbLeft, skipping any newsid already listed, so successive
    /// searches accumulate without duplicates.
    /// </summary>
    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        
        string exist = "0";
        string sqls = "select * from DB_News where visible=true and languages=" + info.languages("") + " ";
        if (re.replace(keyname.Value.ToString()) != "")
        {
            sqls += " and newsname like '%" + re.replace(keyname.Value.ToString()) + "%' ";
        }
        DataTable dts = new DataTable();
        dts = access.GreatDs(sqls).Tables[0];
        if (dts.Rows.Count > 0)
        {
            foreach (DataRow r in dts.Rows)
            {
                exist = "0";
                for (int a = 0; a < lbLeft.Items.Count; a++)
                {
                    if (r["newsid"].ToString() == lbLeft.Items[a].Value.ToString())
                    {
                        exist = "1";
                        break;
                    }
                }
                if (exist.ToString() == "0")
                {
                    lbLeft.Items.Add(new ListItem(r["newsname"].ToString(), r["newsid"].ToString()));
                }
            }
        }
    }
}
