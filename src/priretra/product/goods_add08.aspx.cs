/*
 * Admin page for editing one product's attribute choices and parameter values in DB_Shoppro,
 * picked by the pid query value. On first load, upbind copies the stored row into the param_,
 * params_ and params_0 fields, then Bind builds radio-button HTML for up to seven attribute types
 * of the current language and checks each stored choice; this order matters because Bind reads
 * param_1 to param_7. On submit, ImageButton1_Click writes every posted field back, passing
 * numbers through SqlNumber and SqlInt and text through SqlText. Every request first needs
 * Session["Adminlogin"], which the login page sets.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class priretra_product_goods_add08 : System.Web.UI.Page
{
    /// <summary>
    /// Radio-button HTML built by Bind, one string per attribute position 1 to 7; a string stays
    /// empty when no type with values reaches that position.
    /// </summary>
    public String shuxinstr1 = "", shuxinstr2 = "", shuxinstr3 = "", shuxinstr4 = "", shuxinstr5 = "", shuxinstr6 = "", shuxinstr7 = "";

    /// <summary>
    /// Text values from para_01 to para_09, loaded by upbind; empty for a product with no row.
    /// </summary>
    public String  params_01 = "", params_02 = "", params_03 = "", params_04 = "", params_05 = "", params_06 = "", params_07 = "", params_08 = "", params_09 = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // Without a login the top frame is sent to the login page, and Response.End stops the
        // request so nothing below runs.
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>"); Response.End();
        }
        // If the page's clicka() script returns false, the image button does not submit.
        ImageButton1.Attributes["onclick"] = "return clicka();";

        // Loading runs only on the first request; on a postback with pid, the click handler saves
        // and ends the response.
        if (!IsPostBack)
        {
            if (Request.QueryString["pid"] != null)
            { 
                   
                    // upbind must run before Bind, which compares each value id against the param_
                    // fields that upbind fills.
                    upbind();
        }

            // Without pid, param_1 to param_7 stay "0", so no radio is checked unless a value id
            // is 0.
            Bind();
        }
    }
    /// <summary>
    /// Stored choices (param_) and numeric parameters (params_) read by upbind as strings; "0" when
    /// nothing is loaded.
    /// </summary>
    public String param_1 = "0", param_2 = "0", param_3 = "0", param_4 = "0", param_5 = "0", param_6 = "0", param_7 = "0", params_1 = "0", params_2 = "0", params_3 = "0", params_4 = "0", params_5 = "0", params_6 = "0", params_7 = "0", params_8 = "0", params_9 = "0";

    private static String SqlInt(String value)
    {
        int id;
        // Anything that is not an int, null included, becomes "0": "12" stays "12" and "12a" gives
        // "0".
        return int.TryParse(value, out id) ? id.ToString() : "0";
    }

    private static String SqlNumber(String value)
    {
        decimal number;
        // Parses with the invariant culture and allows thousands separators, so "1,234.50" becomes
        // "1234.50"; invalid or null input gives "0".
        return decimal.TryParse(value, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out number) ? number.ToString(System.Globalization.CultureInfo.InvariantCulture) : "0";
    }

    private static String SqlText(String value)
    {
        // Null gives an empty string; quotes are doubled so the text stays inside its '...'
        // literal.
        return value == null ? "" : value.Replace("'", "''");
    }

    private void upbind()
    {
        // pid goes through SqlInt, so a non-numeric value looks up proid 0.
        String sqlstring = "select top 1 * from DB_Shoppro where proid=" + SqlInt(Request.QueryString["pid"]);

        DataTable ds = new DataTable();
        ds = access.GreatDs(sqlstring).Tables[0];
        // With no matching row every field keeps its default.
        if (ds.Rows.Count > 0)
        {
           // A NULL column gives "" through DBNull.ToString.
           param_1 = ds.Rows[0]["parameter_1"].ToString(); param_2 = ds.Rows[0]["parameter_2"].ToString(); param_3 = ds.Rows[0]["parameter_3"].ToString(); param_4 = ds.Rows[0]["parameter_4"].ToString(); param_5 = ds.Rows[0]["parameter_5"].ToString(); param_6 = ds.Rows[0]["parameter_6"].ToString();
           param_7 = ds.Rows[0]["parameter_7"].ToString(); params_1 = ds.Rows[0]["para_1"].ToString(); params_2 = ds.Rows[0]["para_2"].ToString(); params_3 = ds.Rows[0]["para_3"].ToString(); params_4 = ds.Rows[0]["para_4"].ToString(); params_5 = ds.Rows[0]["para_5"].ToString();
           params_6 = ds.Rows[0]["para_6"].ToString(); params_7 = ds.Rows[0]["para_7"].ToString(); params_8 = ds.Rows[0]["para_8"].ToString(); params_9 = ds.Rows[0]["para_9"].ToString(); params_01 = ds.Rows[0]["para_01"].ToString(); params_02 = ds.Rows[0]["para_02"].ToString();
           params_03 = ds.Rows[0]["para_03"].ToString(); params_04 = ds.Rows[0]["para_04"].ToString(); params_05 = ds.Rows[0]["para_05"].ToString(); params_06 = ds.Rows[0]["para_06"].ToString(); params_07 = ds.Rows[0]["para_07"].ToString();
           params_08 = ds.Rows[0]["para_08"].ToString(); params_09 = ds.Rows[0]["para_09"].ToString(); 
        }
    }
    private void Bind()
    {
        // Attribute types are filtered by the language id from appSettings["languages"].
        String sqlp = "select * from DB_shuxintype where languages="+info.languages("")+"";
        DataTable dtp = access.GreatDs(sqlp).Tables[0];
        if (dtp.Rows.Count > 0)
        {
            int i = 1;
            foreach (DataRow drp in dtp.Rows)
            {
               // The query uses the type's real id; the next line then overwrites it with the
               // position i.
               String sqlvalue= "select * from DB_Shuxinvalue where shuxinid=" + drp["shuxinid"].ToString() + "";
               drp["shuxinid"] = i;//单选框按第几个属性命名为 parameter_1..7，与保存时读取的名称一致
               DataTable dtvalue = access.GreatDs(sqlvalue).Tables[0];
               // A type with no values gets no radios and does not advance i, so the next type
               // reuses the same position.
               if (dtvalue.Rows.Count > 0)
               {
                   foreach (DataRow drvalue in dtvalue.Rows)
                   {
                       // Only positions 1 to 7 have a branch; types past the seventh produce no
                       // HTML.
                       if (i == 1)
                       {
                           // The value whose id equals the stored choice is rendered checked;
                           // param_1 of "5" checks the radio with value 5.
                           if (param_1.ToString() == drvalue["shuxinvalueid"].ToString())
                           {
                               shuxinstr1 += "<input name='parameter_" + drp["shuxinid"].ToString() + "' type='radio' value='" + drvalue["shuxinvalueid"].ToString() + "' checked />" + drvalue["shuxinname"].ToString() + " &nbsp;";
                           }
                           else
                           {
                               shuxinstr1 += "<input name='parameter_" + drp["shuxinid"].ToString() + "' type='radio' value='" + drvalue["shuxinvalueid"].ToString() + "' />" + drvalue["shuxinname"].ToString() + " &nbsp;";
                           }
                       }
                       if (i == 2)
                       {
                           if (param_2.ToString() == drvalue["shuxinvalueid"].ToString())
                           {
                               shuxinstr2 += "<input name='parameter_" + drp["shuxinid"].ToString() + "' type='radio' value='" + drvalue["shuxinvalueid"].ToString() + "' checked />" + drvalue["shuxinname"].ToString() + " &nbsp;";
                           }
                           else
                           {
                               shuxinstr2 += "<input name='parameter_" + drp["shuxinid"].ToString() + "' type='radio' value='" + drvalue["shuxinvalueid"].ToString() + "' />" + drvalue["shuxinname"].ToString() + " &nbsp;";
                           }
                       }

                       if (i == 3)
                       {
                           if (param_3.ToString() == drvalue["shuxinvalueid"].ToString())
                           {
                               shuxinstr3 += "<input name='parameter_" + drp["shuxinid"].ToString() + "' type='radio' value='" + drvalue["shuxinvalueid"].ToString() + "' checked />" + drvalue["shuxinname"].ToString() + " &nbsp;";
                           }
                           else
                           {
                               shuxinstr3 += "<input name='parameter_" + drp["shuxinid"].ToString() + "' type='radio' value='" + drvalue["shuxinvalueid"].ToString() + "' />" + drvalue["shuxinname"].ToString() + " &nbsp;";
                           }
                       }

                       if (i == 4)
                       {
                           if (param_4.ToString() == drvalue["shuxinvalueid"].ToString())
                           {
                               shuxinstr4 += "<input name='parameter_" + drp["shuxinid"].ToString() + "' type='radio' value='" + drvalue["shuxinvalueid"].ToString() + "' checked />" + drvalue["shuxinname"].ToString() + " &nbsp;";
                           }
                           else
                           {
                               shuxinstr4 += "<input name='parameter_" + drp["shuxinid"].ToString() + "' type='radio' value='" + drvalue["shuxinvalueid"].ToString() + "' />" + drvalue["shuxinname"].ToString() + " &nbsp;";
                           }
                       }

                       if (i == 5)
                       {
                           if (param_5.ToString() == drvalue["shuxinvalueid"].ToString())
                           {
                               shuxinstr5 += "<input name='parameter_" + drp["shuxinid"].ToString() + "' type='radio' value='" + drvalue["shuxinvalueid"].ToString() + "' checked />" + drvalue["shuxinname"].ToString() + " &nbsp;";
                           }
                           else
                           {
                               shuxinstr5 += "<input name='parameter_" + drp["shuxinid"].ToString() + "' type='radio' value='" + drvalue["shuxinvalueid"].ToString() + "' />" + drvalue["shuxinname"].ToString() + " &nbsp;";
                           }
                       }

                       if (i == 6)
                       {
                           if (param_6.ToString() == drvalue["shuxinvalueid"].ToString())
                           {
                               shuxinstr6 += "<input name='parameter_" + drp["shuxinid"].ToString() + "' type='radio' value='" + drvalue["shuxinvalueid"].ToString() + "' checked />" + drvalue["shuxinname"].ToString() + " &nbsp;";
                           }
                           else
                           {
                               shuxinstr6 += "<input name='parameter_" + drp["shuxinid"].ToString() + "' type='radio' value='" + drvalue["shuxinvalueid"].ToString() + "' />" + drvalue["shuxinname"].ToString() + " &nbsp;";
                           }
                       }

                       if (i == 7)
                       {
                           if (param_7.ToString() == drvalue["shuxinvalueid"].ToString())
                           {
                               shuxinstr7 += "<input name='parameter_" + drp["shuxinid"].ToString() + "' type='radio' value='" + drvalue["shuxinvalueid"].ToString() + "' checked />" + drvalue["shuxinname"].ToString() + " &nbsp;";
                           }
                           else
                           {
                               shuxinstr7 += "<input name='parameter_" + drp["shuxinid"].ToString() + "' type='radio' value='" + drvalue["shuxinvalueid"].ToString() + "' />" + drvalue["shuxinname"].ToString() + " &nbsp;";
                           }
                       }
                   }
                   // Advancing after the values loop gives all radios of one type the same name,
                   // parameter_i, so they form one group.
                   i += 1;
               }
            }
        }
    }
    /// <summary>
    /// Saves the posted form back into the product row named by pid.
    /// </summary>
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        // Without pid the click writes nothing.
        if (Request.QueryString["pid"] != null)
        {
            // The radios arrive as parameter_1 to parameter_7, the names Bind gave them; missing
            // or non-numeric numbers are stored as 0, and text is quote-doubled.
            String sql = "update DB_Shoppro set parameter_1=" + SqlNumber(Request.Form["parameter_1"]) + ",parameter_2=" + SqlNumber(Request.Form["parameter_2"]) + ",parameter_3=" + SqlNumber(Request.Form["parameter_3"]) + ",parameter_4=" + SqlNumber(Request.Form["parameter_4"]) + ",parameter_5=" + SqlNumber(Request.Form["parameter_5"]) + ",parameter_6=" + SqlNumber(Request.Form["parameter_6"]) + ",parameter_7=" + SqlNumber(Request.Form["parameter_7"]) + ",para_1=" + SqlNumber(Request.Form["para_1"]) + ",para_2=" + SqlNumber(Request.Form["para_2"]) + ",para_3=" + SqlNumber(Request.Form["para_3"]) + ",para_4=" + SqlNumber(Request.Form["para_4"]) + ",para_5=" + SqlNumber(Request.Form["para_5"]) + ",para_6=" + SqlNumber(Request.Form["para_6"]) + ",para_7=" + SqlNumber(Request.Form["para_7"]) + ",para_8=" + SqlNumber(Request.Form["para_8"]) + ",para_9=" + SqlNumber(Request.Form["para_9"]) + ",para_01='" + SqlText(Request.Form["para_01"]) + "',para_02='" + SqlText(Request.Form["para_02"]) + "',para_03='" + SqlText(Request.Form["para_03"]) + "',para_04='" + SqlText(Request.Form["para_04"]) + "',para_05='" + SqlText(Request.Form["para_05"]) + "',para_06='" + SqlText(Request.Form["para_06"]) + "',para_07='" + SqlText(Request.Form["para_07"]) + "',para_08='" + SqlText(Request.Form["para_08"]) + "',para_09='" + SqlText(Request.Form["para_09"]) + "' where proid=" + SqlInt(Request.QueryString["pid"])+"";
            access.DoSql(sql);
            // pid is URL-encoded before going into the reload address, and Response.End stops the
            // rest of the page output.
            Response.Write("<script language='javascript'>alert('更新成功');window.location.href='goods_add08.aspx?pid="+HttpUtility.UrlEncode(Request.QueryString["pid"])+"';</script>"); Response.End();


            
        }
    }
}
