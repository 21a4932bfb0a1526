/*
 * Runs SQL against SQLite, opening a new connection per call from the "shop" connection string
 * with |DataDirectory| expanded. Both public methods first pass the SQL through jet, so
 * Access-style "select top N" queries still run, and DoSql binds its values in order to the ?
 * placeholders.
 */
using System;
using System.Configuration;
using System.Data;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

/// <summary>
/// 数据库访问类（SQLite 代替原来的 Access 数据库）
/// </summary>
public class access
{
    //连接字符串在 Web.config 的 connectionStrings 里
    private static SqliteConnection conn()
    {
        string str = ConfigurationManager.ConnectionStrings["shop"].ConnectionString;
        return new SqliteConnection(str.Replace("|DataDirectory|", AppDomain.CurrentDomain.GetData("DataDirectory") + "/"));
    }

    //Access 的 select top N 改写成 SQLite 的 limit N
    private static string jet(string sql)
    {
        Match m = Regex.Match(sql, @"^\s*select\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);
        if (m.Success)
        {
            // For example, "select top 1 * from DB_Shop" becomes "select * from DB_Shop limit 1";
            // a top that is not at the very start is left unchanged.
            sql = "select " + sql.Substring(m.Length) + " limit " + m.Groups[1].Value;
        }
        return sql;
    }

    //查询，返回数据集
    public static DataSet GreatDs(string sql)
    {
        DataSet ds = new DataSet();
        using (SqliteConnection cn = conn())
        {
            SqliteDataAdapter da = new SqliteDataAdapter(jet(sql), cn);
            // Fill opens and closes the connection itself, so no Open call is needed here.
            da.Fill(ds);
        }
        return ds;
    }

    //执行增删改语句，values 依次填入 sql 里的 ? 参数
    public static void DoSql(string sql, params object[] values)
    {
        using (SqliteConnection cn = conn())
        {
            cn.Open();
            SqliteCommand cmd = new SqliteCommand(jet(sql), cn);
            foreach (object v in values)
            {
                cmd.Parameters.Add(new SqliteParameter { Value = v });
            }
            cmd.ExecuteNonQuery();
        }
    }
}
