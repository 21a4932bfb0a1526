/*
 * Serves an admin form that either edits one DB_Card row or inserts new ones. Page_Load sends
 * visitors without an Adminlogin session value to the login page. On a first GET that carries cid,
 * it fills the form from that row through upbind. On submit, ImageButton1_Click checks the numeric
 * fields. It then updates the row when cid is present, or else inserts one card (Radio1) or one
 * card per line of cardcodes (Radio2), and redirects to card.aspx.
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

public class priretra_product_card_add : System.Web.UI.Page
{
    protected HtmlInputRadioButton Radio1;
    protected HtmlInputRadioButton Radio2;
    protected TextBox cardcodes;
    protected TextBox cardcode;
    protected TextBox cardpas;
    protected HtmlInputText cardprice;
    protected HtmlSelect types;
    protected TextBox cardsa1;
    protected HtmlInputText endtime;
    protected HtmlInputText company;
    protected ImageButton ImageButton1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            // Response.End stops the request here, so nothing below runs for a visitor without a
            // session.
            Response.End();
        }

        if (!IsPostBack)
        {
            if (Request.QueryString["cid"] != null)
            {
                upbind();
            }
        }
    }

    /// <summary>
    /// Accepts an optional sign and a decimal point in invariant culture, so "-3" and "1.5" pass
    /// while "1,000", "", null and exponents fail; callers check values with it before putting them
    /// unquoted into SQL.
    /// </summary>
    private static bool IsNum(string value)
    {
        decimal number;
        return decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number);
    }

    /// <summary>
    /// Expects the query to return a row; with none, Rows[0] throws. A non-numeric cid leaves the
    /// form empty.
    /// </summary>
    private void upbind()
    {
        if (!IsNum(Request.QueryString["cid"]))
        {
            return;
        }
        string SQL = "select top 1 * from DB_Card where cardid=" + Request.QueryString["cid"];
        DataTable dt = new DataTable();
        dt = access.GreatDs(SQL).Tables[0];
        cardcode.Text = dt.Rows[0]["cardcode"].ToString();
        cardpas.Text = dt.Rows[0]["cardpas"].ToString();
        cardprice.Value = dt.Rows[0]["cardprice"].ToString();
        cardsa1.Text = dt.Rows[0]["cards1"].ToString();
        endtime.Value = dt.Rows[0]["endtime"].ToString();
        company.Value = dt.Rows[0]["company"].ToString();
        types.Value = dt.Rows[0]["types"].ToString();
    }

    /// <summary>
    /// Joins a multi-line text into one '+'-separated string: "A|1\r\nB|2\r\n" becomes "A|1+B|2+",
    /// and the batch loop skips the trailing empty piece.
    /// </summary>
    public string turn(string str)
    {
        str = str.ToString().Replace("\r", "").Replace("\n", "+");
        return str;
    }

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string SQL; string codes, cardpass, cardlist;
        string[] cards;
        int a;
        string[] text;
        // Price, cards1 and types go into the SQL without quotes, so they must parse as numbers;
        // cid is checked only when it is present.
        if (!IsNum(cardprice.Value) || !IsNum(cardsa1.Text) || !IsNum(types.Value) || (Request.QueryString["cid"] != null && !IsNum(Request.QueryString["cid"])))
        {
            Response.Write("<script language='javascript'>alert('输入有误');history.back();</script>");
            Response.End();
            return;
        }
        if (Request.QueryString["cid"] != null)
        {
            SQL = "update DB_Card set cardcode='" + re.replace(cardcode.Text) + "',cardpas='" + re.replace(cardpas.Text) + "',cards1=" + re.replace(cardsa1.Text) + ",cardprice=" + cardprice.Value + ",company='" + re.replace(company.Value) + "',[types]=" + types.Value + ",endtime='" + re.replace(endtime.Value) + "' where cardid=" + Request.QueryString["cid"] + "";
            access.DoSql(SQL);
            Response.Write("<script language='javascript'>alert('信息修改成功');window.location.href='card.aspx';</script>");
            // Ending here keeps the shared success alert at the bottom from also being written.
            Response.End();
        }
        else
        {
            // Radio1 inserts the single code and password from the form. Otherwise the multi-line
            // list is used, but only when Radio2 is checked and the list is not empty.
            if (Radio1.Checked == true)
            {
                codes = re.replace(cardcode.Text.ToString());
                cardpass = re.replace(cardpas.Text);
                SQL = "insert into DB_Card (cardid,cardcode,cardpas,cardprice,cards1,company,types,endtime) values (" + re.maxid("", "DB_Card", "cardid") + ",'" + codes + "','" + cardpass + "'," + cardprice.Value + "," + cardsa1.Text + ",'" + company.Value.Replace("'", "''") + "'," + types.Value + ",'" + re.replace(endtime.Value) + "')";
                access.DoSql(SQL);
            }
            else
            {
                cardlist = turn(cardcodes.Text);
                if (Radio2.Checked == true && cardlist != "")
                {

                    // Each piece is a code, optionally followed by '|' and a password; with no
                    // '|', the password is stored empty.
                    cards = cardlist.Split('+');
                    for (a = 0; a < cards.Length; a++)
                    {
                        if (cards[a] != "")
                        {
                            text = cards[a].Split('|');
                            SQL = "insert into DB_Card (cardid,cardcode,cardpas,cardprice,cards1,company,types,endtime) values (" + re.maxid("", "DB_Card", "cardid") + ",'" + text[0].Replace("'", "''") + "','" + (text.Length > 1 ? text[1] : "").Replace("'", "''") + "'," + cardprice.Value + "," + cardsa1.Text + ",'" + company.Value.Replace("'", "''") + "'," + types.Value + ",'" + re.replace(endtime.Value) + "')";
                            access.DoSql(SQL);
                        }
                    }
                }
            }
        }
        Response.Write("<script language='javascript'>alert('优惠卡添加成功');window.location.href='card.aspx';</script>");
        Response.End();
    }
}
