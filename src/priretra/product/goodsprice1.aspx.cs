/*
 * Admin page that raises or lowers prices by a percentage for visible DB_Shoppro products, either
 * all of them or only those in a chosen class and the classes below it. Bind fills selectList1
 * with member ranks from DB_memberank, and Display fills typeid with the class tree.
 * ImageButton1_Click1 issues one UPDATE per product, changing a price column or a DB_Memberprice
 * row depending on the selected rank. After the updates it shows an alert and sends the browser to
 * goodsprice.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class priretra_product_goodsprice1 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        ImageButton1.Attributes["onclick"] = "return CheckFrm()";
        if (!IsPostBack)
        {
            Bind();
            // The tree starts at parentid 0, so typeid lists every class of the current language,
            // with one more '|-' per level.
            Display("0", "|--");
        }
    }
    private void Bind()
    {
        string Sqlstr = "select * from DB_memberank order by rankid asc";
        DataTable ds = new DataTable();
        ds = access.GreatDs(Sqlstr).Tables[0];
        if (ds.Rows.Count > 0)
        {
            foreach (DataRow dr in ds.Rows)
            {
                selectList1.Items.Add(new ListItem(dr["rank"].ToString(), dr["rankid"].ToString()));
            }
        }
    }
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
    protected void ImageButton1_Click1(object sender, ImageClickEventArgs e)
    {
        string rank = re.replace(selectList1.SelectedValue.ToString());
        string direction = re.replace(selectList2.SelectedValue.ToString());
        string SqlStr = "select * from DB_Shoppro where visible=true";
        if (typeid.SelectedValue.ToString() != "0")
        {
            // The result of re.returntype is placed inside IN(...), so it has to be a
            // comma-separated list of class ids for the SQL to run.
            SqlStr = SqlStr + " and typeid in(" + re.returntype("0", ToId(typeid.SelectedValue.ToString()), info.languages("")) + ")";
        }
        string Sqlstr;
        DataTable ds = new DataTable();
        ds = access.GreatDs(SqlStr).Tables[0];
        if (ds.Rows.Count > 0)
        {
            foreach (DataRow dr in ds.Rows)
            {
                // Rank "-1" changes proprice3, "0" changes proprice1, and any other value is a
                // rankid whose DB_Memberprice row for this product is changed. Direction "0" adds
                // the percentage and any other value subtracts it. Example: price.Text 10 with
                // direction 0 turns a proprice1 of 200 into 200 + 200*10/100 = 220.
                if (rank.ToString() == "-1")
                {
                    if (direction.ToString() == "0")
                    {
                        // Convert.ToSingle parses price.Text with the current culture and throws
                        // on text that is not a number; the number then goes into the SQL as text.
                        Sqlstr = "update DB_Shoppro set proprice3=proprice3+(proprice3*(" + Convert.ToSingle(price.Text) + ")/100) where proid=" + dr["proid"].ToString() + "";
                    }
                    else
                    {
                        Sqlstr = "update DB_Shoppro set proprice3=proprice3-(proprice3*(" + Convert.ToSingle(price.Text) + ")/100) where proid=" + dr["proid"].ToString() + "";
                    }                
                }
                else if (rank.ToString() == "0")
                {
                    if (direction.ToString() == "0")
                    {
                        Sqlstr = "update DB_Shoppro set proprice1=proprice1+(proprice1*(" + Convert.ToSingle(price.Text) + ")/100) where proid=" + dr["proid"].ToString() + "";
                    }
                    else
                    {
                        Sqlstr = "update DB_Shoppro set proprice1=proprice1-(proprice1*(" + Convert.ToSingle(price.Text) + ")/100) where proid=" + dr["proid"].ToString() + "";
                    }                
                }
                else
                {
                    if (direction.ToString() == "0")
                    {
                        Sqlstr = "update DB_Memberprice set price=price+(price*(" + Convert.ToSingle(price.Text) + ")/100) where productid=" + dr["proid"].ToString() + " and rankid=" + ToId(rank.ToString()) + "";
                    }
                    else
                    {
                        Sqlstr = "update DB_Memberprice set price=price-(price*(" + Convert.ToSingle(price.Text) + ")/100) where productid=" + dr["proid"].ToString() + " and rankid=" + ToId(rank.ToString()) + "";
                    }
                }
                access.DoSql(Sqlstr);
            }
            // When no product matches, no update, alert or redirect happens, and the page simply
            // posts back.
            Response.Write("<script language=javascript>alert('修改成功');location.href='goodsprice.aspx';</script>");
            Response.End();
        }       
    }
    private static string ToId(string value)
    {
        return int.Parse(value).ToString();
    }
}
