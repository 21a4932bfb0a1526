/*
 * Code-behind for an ASP.NET Web Forms page whose load handler runs no server-side logic.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
public partial class priretra_product_goods_batch_add : System.Web.UI.Page//服务器进程
{
 
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
