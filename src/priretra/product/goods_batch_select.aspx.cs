/*
 * Lets a logged-in admin gather a set of products and open one of two follow-up pages with their
 * ids. A search filtered by category and brand fills lbLeft, skipping products already listed. The
 * arrow buttons copy selected or all items into lbRight, and items can also be removed from
 * lbRight. On submit, ids come either from lbRight or from a pasted list of product codes, and
 * they travel as a comma list in the pid query string.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class priretra_product_goods_batch_select : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without an admin session the whole frame is sent to the login page, and Response.End
        // stops the request so no handler below runs.
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        // Lists are filled only on first load; on postbacks their items come back from view state,
        // and refilling them would duplicate entries.
        if (!IsPostBack)
        {
            Bind();
            Display("0", "|--");
        }
    }
    private void Bind()
    {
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
    }
    /// <summary>
    /// Depth-first walk of the category tree: each class is added, then its children straight after
    /// it with one more "|-" prefix, so a root shows as "|--A" and its child as "|-|--B". Recursion
    /// stops at classes with no children, and each node costs one query.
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
    protected void btnToRight_Click(object sender, EventArgs e)
    {
        string flag = "1";
        if (lbLeft.SelectedItem != null)
        {
            AddItemFromSourceListBox(lbLeft, lbRight, flag);
        }
    }
    protected void btnToAllRight_Click(object sender, EventArgs e)
    {
        string flag = "";
        if (lbLeft.Items.Count > 0)
        {
            AddItemFromSourceListBox(lbLeft, lbRight, flag);
        }

    }
    private void AddItemFromSourceListBox(ListBox sourceBox, ListBox targetBox,string flag)
    {
        // A flag of "1" copies only the selected items, and any other value copies every item.
        // Either way the items stay in the source, and a value already in the target is skipped,
        // so clicking twice adds nothing.
        if (flag.ToString() == "1")
        {
            foreach (ListItem li in sourceBox.Items)
            {
                if (li.Selected && targetBox.Items.FindByValue(li.Value) == null)
                {
                    targetBox.Items.Add(new ListItem(li.Text, "" + li.Value + ""));
                }
            }
        }
        else
        {

        foreach (ListItem li in sourceBox.Items)
            {
                if (targetBox.Items.FindByValue(li.Value) == null)
                {
                    targetBox.Items.Add(new ListItem(li.Text, "" + li.Value + ""));
                }
            }
        }
    }
    protected void btnToAllLeft_Click(object sender, EventArgs e)
    {
        RemoveSelectedItemAll(lbRight);
    }
    protected void btnToLeft_Click(object sender, EventArgs e)
    {
        if (lbRight.SelectedItem != null)
        {
            RemoveSelectedItem(lbRight);
        }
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
        // Removes the first selected item on each pass and then re-reads SelectedIndex, so index
        // shifts after a removal never skip a selected item; the loop ends when nothing is
        // selected.
        while (listControl.SelectedIndex != -1)
        {
            listControl.Items.RemoveAt(listControl.SelectedIndex);
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {

    }
    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        string exist = "0";
        string strSql = "select * from DB_Shoppro where visible=true and languages=" + info.languages("") + " ";
        // A selected value of "0" adds no condition for that field, so with both at "0" every
        // visible product of the language is listed.
        if (typeid.SelectedValue.ToString() != "0")
        {
            strSql =strSql+ " and typeid=" + typeid.SelectedValue.ToString() + "";
        }
        if (propinpai.SelectedValue.ToString() != "0")
        {
            strSql = strSql + " and propinpai=" + propinpai.SelectedValue.ToString() + "";
        }
        DataTable dt = new DataTable();
        dt = access.GreatDs(strSql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                // exist is reset for each row; a row whose proid is already in lbLeft is skipped,
                // so repeated searches only add new products.
                exist = "0";
                for (int i = 0; i < lbLeft.Items.Count; i++)
                {
                    if (dr["proid"].ToString()== lbLeft.Items[i].Value.ToString())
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
    public string turn(string str)
    {
        // Turns a pasted code list into the inside of a SQL IN list: "A\r\nB" becomes "A','B",
        // which the query wraps as ('A','B').
        str = str.Replace("\r", "").Replace("\n", "','");
        return str;
    }
    protected void ImageButton1_Click1(object sender, ImageClickEventArgs e)
    {
        // Starts with "0" so the id list is never empty; right-box items 5 and 9 give "0,5,9".
        string proidstr="0";
        if (Radio1.Checked)
        {
            for (int i = 0; i < lbRight.Items.Count; i++)
            {
                proidstr = proidstr + "," + lbRight.Items[i].Value;
            }
        }
        else if (Radio2.Checked)
        {

            // Only rows whose procode matches one of the pasted lines add an id; codes with no
            // match are dropped without notice.
            string strsql = "Select * From DB_shoppro Where procode in ('" + turn(re.replace(cardcodes.Text)) + "')";
            DataTable dt = new DataTable();
            dt = access.GreatDs(strsql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    proidstr = proidstr + "," + dr["proid"].ToString();
                }
            }
        }
        // Radio3 and Radio4 choose the target page; with neither checked the click redirects
        // nowhere.
        if (Radio3.Checked)
        {
            Response.Write("<script language='javascript'>window.location.href='goods_batch_select_add.aspx?pid=" + proidstr + "';</script>");
            Response.End();
        }
        else if (Radio4.Checked)
        {
            Response.Write("<script language='javascript'>window.location.href='goods_batch_select_add02.aspx?pid=" + proidstr + "';</script>");
            Response.End();
        }
    }
}
