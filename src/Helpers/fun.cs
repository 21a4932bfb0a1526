/*
 * Builds the site root address from the current request's scheme, host, port and application path,
 * always ending in a single slash.
 */
using System;
using System.Web;

/// <summary>
/// 网站地址
/// </summary>
public class fun
{
    //网站根目录的地址，如 http://localhost:8080/
    public static string geturl1(string str)
    {
        HttpRequest req = HttpContext.Current.Request;
        return req.Url.Scheme + "://" + req.Url.Authority + req.ApplicationPath.TrimEnd('/') + "/";
    }
}
