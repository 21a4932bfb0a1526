/*
 * SQL helpers: quote doubling for string literals, a next-id lookup, and recursive walks down and
 * up the DB_Productclass tree.
 */
using System;
using System.Data;

/// <summary>
/// 常用处理函数
/// </summary>
public class re
{
    //放进 SQL 字符串里的文字，单引号加倍
    public static string replace(string str)
    {
        // A null input becomes an empty string, so form values that were not posted can still be
        // concatenated.
        if (str == null)
        {
            return "";
        }
        return str.Replace("'", "''");
    }

    //表 tables 中字段 field 的下一个编号
    public static int maxid(string str, string tables, string field)
    {
        DataTable dt = access.GreatDs("select max(" + field + ") from " + tables + "").Tables[0];
        // max() over an empty table yields NULL, so the first id is 1; otherwise a max of 41 gives
        // 42.
        if (dt.Rows[0][0] == DBNull.Value)
        {
            return 1;
        }
        return Convert.ToInt32(dt.Rows[0][0]) + 1;
    }

    //类别 classid 及其所有子类别的编号，逗号分隔，前面是 str
    public static string returntype(string str, string classid, string languages)
    {
        str = str + "," + classid;
        DataTable dt = access.GreatDs("select classid from DB_Productclass where parentid=" + classid + " and languages=" + languages + "").Tables[0];
        foreach (DataRow dr in dt.Rows)
        {
            // Depth-first: each child appends its own id and then its subtree, so class 3 with
            // children 5 and 7, where 7 has child 9, turns "0" into "0,3,5,7,9".
            str = returntype(str, dr["classid"].ToString(), languages);
        }
        return str;
    }

    //类别 typeid 所在的顶级类别
    public static string webinfo2(string str, string typeid, string languages)
    {
        DataTable dt = access.GreatDs("select top 1 * from DB_Productclass where classid=" + Convert.ToInt32(typeid) + "").Tables[0];
        // The walk stops at a row whose parentid is "0", or at an id with no row, and returns that
        // id; 9 → 7 → 3 (parent 0) yields "3".
        if (dt.Rows.Count == 0 || dt.Rows[0]["parentid"].ToString() == "0")
        {
            return typeid;
        }
        return webinfo2(str, dt.Rows[0]["parentid"].ToString(), languages);
    }
}
