using System;
using System.Configuration;
using System.Data;

/// <summary>
/// 网站设置信息
/// </summary>
public class info
{
    //当前管理的语言版本
    public static string languages(string str)
    {
        return ConfigurationManager.AppSettings["languages"];
    }

    //商城设置 DB_Shop 中名为 name 的一项
    public static string info1(string str, string name)
    {
        DataTable dt = access.GreatDs("select top 1 * from DB_Shop").Tables[0];
        return dt.Rows[0][name].ToString();
    }
}
