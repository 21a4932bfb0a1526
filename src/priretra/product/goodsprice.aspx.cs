/*
 * Lets an administrator reprice the products of a chosen category in bulk. The first load fills
 * the typeid list with the category tree. ImageButton2_Click lists the matching visible products
 * as an HTML grid held in pronames, with the purchase price and a percentage input for each sale
 * price and member rank. ImageButton1_Click1 reads that posted grid back, derives each price from
 * the purchase price and its percentage, and updates DB_Shoppro and DB_Memberprice. Saving
 * therefore depends on fields that exist only after a listing has been produced.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class priretra_product_goodsprice : System.Web.UI.Page
{
    /// <summary>
    /// Holds the grid markup built by ImageButton2_Click; it stays empty on other requests.
    /// </summary>
    public string pronames="";
    public string ps = "";
    /// <summary>
    /// Currency label read through info.info1 with key shophuobi when the page object is created,
    /// and appended to each price header.
    /// </summary>
    public string yuan = info.info1("", "shophuobi");
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
              Response.End();
        }
        
        if (IsPostBack == false)
        {
            // Parent 0 yields the top-level categories, and the recursion descends from there.
            Display("0", "|--");
        }
    }
    /// <summary>
    /// Adds categories depth-first, so each child follows its parent in the list, with one more |-
    /// for each level down. A root shows as |--Name, its child as |-|--Name and a grandchild as
    /// |-|-|--Name. Only the current language's categories are used.
    /// </summary>
    void Display(string parentid, string space)
    {
        string sql;
        sql = "Select * From DB_Productclass Where parentid =" + parentid + " and languages="+info.languages("")+" Order By classorder";
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                typeid.Items.Add(new ListItem(space + "" + dr["classname"].ToString() + "", "" + dr["classid"].ToString() + ""));
                Display(dr["classid"].ToString(), "|-" + space);
            }
        }
    }

    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        string sql;
        sql = "select * from DB_Shoppro where visible=true and languages="+info.languages("")+" ";
        // A selected value of 0 leaves the list unfiltered. Any other value limits it to the type
        // ids that re.returntype gives for that category.
        if(typeid.SelectedValue.ToString() !="0")
        {  
             sql = sql + " and typeid in(" + re.returntype("0",typeid.SelectedValue.ToString(),info.languages(""))+")";
        }
        DataTable dt = new DataTable(); 
        dt = access.GreatDs(sql).Tables[0];    
        if(dt.Rows.Count>0)
        {
        tables.Visible = true;
        int chek = 0;
        pronames = pronames + "说明：价格修改是在进货价的基础上进行增加百分之几或减少百分之几，要减少的话请在数字前加-号(负号)。<br/>";
        pronames = pronames + "<table width=100% border='0' cellpadding='0' cellspacing='1'><tr bgcolor='#E2E7EB'><td width=5%></td><td class='title01'>商品名称</td><td class='title01' width=10%>进货价(" + yuan + ")</td><td class='title01' width=12%>市场价(" + yuan + ")</td><td class='title01' width=12%>本店价(" + yuan + ")</td>";
        string rsql="Select * From DB_memberank";
        DataTable rdt = access.GreatDs(rsql).Tables[0];
        // Adds one header column per member rank, in the order DB_memberank returns them.
        if(rdt.Rows.Count>0)
        {
            foreach (DataRow rrow in rdt.Rows)
            {
           pronames = pronames + "<td class='title01' width=12%>" + rrow["rank"].ToString() + "(" + yuan + ")</td>";
            }
        }
        pronames = pronames + "</tr><tr>";
        foreach (DataRow dr in dt.Rows)
        {
            // Every checkbox shares the name proname and carries the product id as its value, so
            // the browser posts the ticked ids as one comma-joined field.
            pronames = pronames + "<td><input id='Checkbox" + chek + "' name='proname' value='" + dr["proid"].ToString() + "' type='checkbox' />";
            pronames = pronames + "<td>" + dr["proname"].ToString() + "</td>";
            pronames = pronames + "<td><input id='proprice5_" + dr["proid"].ToString() + "' name='proprice5_" + dr["proid"].ToString() + "' value='" + dr["proprice5"].ToString() + "' size=2 /></td>";
            // The input holds the stored percentage (price1) and the span holds the stored
            // resulting price. On each keystroke the client function pricenum receives the
            // purchase-price input, this input and the span.
            pronames = pronames + "<td><input id='proprice3_" + dr["proid"].ToString() + "' onkeyup='pricenum(proprice5_" + dr["proid"].ToString() + ",this,proprice3value_" + dr["proid"].ToString() + ")' name='proprice3_" + dr["proid"].ToString() + "' value='" + dr["price1"].ToString() + "' size=1 />% <font color=#666666>(<span id=proprice3value_" + dr["proid"].ToString() + ">" + dr["proprice3"].ToString() + "</span>)</font></td>";
            pronames = pronames + "<td><input id='proprice1_" + dr["proid"].ToString() + "' onkeyup='pricenum(proprice5_" + dr["proid"].ToString() + ",this,proprice1value_" + dr["proid"].ToString() + ")' name='proprice1_" + dr["proid"].ToString() + "' value='" + dr["price2"].ToString() + "' size=1 />% <font color=#666666>(<span id=proprice1value_" + dr["proid"].ToString() + ">" + dr["proprice1"].ToString() + "</span>)</font></td>";
            string sql1;
            // Adds one member-price cell per DB_Memberprice row for this product. In each cell,
            // price1 is the percentage and price the stored amount.
            sql1 = "select DB_Memberprice.price,DB_Memberprice.price1,DB_memberank.* from DB_Memberprice,DB_memberank where DB_memberank.rankid=DB_Memberprice.rankid and  productid=" + dr["proid"] + "";
            DataTable dt1 =  access.GreatDs(sql1).Tables[0];
            if (dt1.Rows.Count > 0)
            {
                foreach (DataRow dr1 in dt1.Rows)
                {
                pronames = pronames + "<td><input id='price" + dr1["rankid"].ToString() + "_" + dr["proid"].ToString() + "' name='price" + dr1["rankid"].ToString() + "_" + dr["proid"].ToString() + "' onkeyup='pricenum(proprice5_" + dr["proid"].ToString() + ",this,pricevalue" + dr1["rankid"].ToString() + "_" + dr["proid"].ToString() + ")' value='" + dr1["price1"].ToString() + "' size=1 />% <font color=#666666>(<span id=pricevalue" + dr1["rankid"].ToString() + "_" + dr["proid"].ToString() + ">" + dr1["price"].ToString() + "</span>)</font></td>";

                }
            }
            chek++;
            pronames = pronames + "</tr>";
        }
        pronames = pronames + "</table>";
        }
    }
    protected void ImageButton1_Click1(object sender, ImageClickEventArgs e)
    {
        // A null value means no product box was ticked.
        if (Request.Form["proname"] != null)
        {
            string sql,sql1,proname; 
            if (Request.Form["proname"] != null)
            {
                proname = Request.Form["proname"];
            }
            else
            {
                proname = "0";
            }
            if (proname != "0")
            {
                    long proprice3;
                    long proprice1;
                    double proprice5;
                    long memberprice;
                    long proid;
                    // For example, proname "12,15" gives ids 12 and 15, each read from its own
                    // proprice5_, proprice3_ and proprice1_ fields.
                    string[] proids = proname.Split(',');
                        for (int i = 0; i <= proids.Length - 1; i++)
                        {
						   proprice5 = Convert.ToDouble(Request.Form["proprice5_" + proids[i]]);
                            // The purchase price is raised by the percentage and rounded by
                            // Convert.ToInt64, with exact halves going to the even number.
                            // Purchase 80 with 25 gives 100 and with -10 gives 72; purchase 10
                            // with 12.5 gives 11.25, stored as 11.
                            proprice3 = Convert.ToInt64(proprice5 + proprice5 * Convert.ToSingle(Request.Form["proprice3_" + proids[i]]) / 100);
                            proprice1 = Convert.ToInt64(proprice5 + proprice5 * Convert.ToSingle(Request.Form["proprice1_" + proids[i]]) / 100);
                            long.TryParse(proids[i], out proid);
                                    // The raw percentage text is also stored, in price1 and
                                    // price2, so the grid can show it again.
                                    sql = "update DB_Shoppro set proprice5=" + proprice5 + ", proprice1=" + proprice1 + ",proprice3=" + proprice3 + ",price1=" + Request.Form["proprice3_" + proids[i]] + ",price2=" + Request.Form["proprice1_" + proids[i]] + " where proid=" + proid + "";
                                    access.DoSql(sql);

                        }

                    string rsql;
                    rsql = "select * from DB_memberank order by rankid asc";
                    // Member prices are updated rank by rank for every selected product, applying
                    // the same formula to the price{rankid}_{proid} field.
                    DataTable rdt = access.GreatDs(rsql).Tables[0];
                    if (rdt.Rows.Count > 0)
                    {
                        foreach (DataRow rrow in rdt.Rows)
                        {
                            for (int i = 0; i <= proids.Length - 1; i++)
                            {
                                proprice5 = Convert.ToDouble(Request.Form["proprice5_" + proids[i]]);
                                memberprice = Convert.ToInt64(proprice5 + proprice5 * Convert.ToSingle(Request.Form["price" + rrow["rankid"].ToString() + "_" + proids[i]]) / 100);
                                long.TryParse(proids[i], out proid);
                                // Only an existing DB_Memberprice row for this product and rank is
                                // changed; none is created here.
                                sql1 = "update DB_Memberprice set price=" + memberprice + ",price1=" + Request.Form["price" + rrow["rankid"].ToString() + "_" + proids[i]] + " where productid=" + proid + " and rankid=" + rrow["rankid"].ToString() + "";
                                access.DoSql(sql1);

                            }
                        }
                    }
                    // Shows a success message, then a fresh load of the page, which starts without
                    // a grid.
                    Response.Write("<script language=javascript>alert('修改成功！');window.location.href='goodsprice.aspx';</script>");
                    Response.End();          
            }
            else
            {
                Response.Write("<script language=javascript>alert('未选择产品！');window.history.go(-1);</script>");
                Response.End();
            }
        }
        else
        {
            Response.Write("<script language=javascript>alert('请选择产品！');window.history.go(-1);</script>");
            Response.End();
        }
    }
}
