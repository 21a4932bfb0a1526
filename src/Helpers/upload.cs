/*
 * Checks one posted image and saves it under a new name; Up returns "0" to "3", matching Resup's
 * alerts by position, and on success stores the file name in s.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI.HtmlControls;

/// <summary>
/// 图片上传
/// </summary>
public class upload
{
    //上传后的文件名
    public string s = "";

    //Up 返回的提示编号
    public string[] Resup = {
        "<script language=javascript>alert('上传成功!');</script>",
        "<script language=javascript>alert('请选择要上传的文件!');</script>",
        "<script language=javascript>alert('只能上传 jpg、gif、png 图片!');</script>",
        "<script language=javascript>alert('文件不能超过1M!');</script>"
    };

    //把 file 保存到 path 目录（相对当前页面），文件名另起
    public string Up(HtmlInputFile file, string path)
    {
        if (file.PostedFile == null || file.PostedFile.FileName == "")
        {
            return "1";
        }
        // Lower-casing makes the extension check case-insensitive, so photo.JPG passes.
        string ext = Path.GetExtension(file.PostedFile.FileName).ToLower();
        if (ext != ".jpg" && ext != ".jpeg" && ext != ".gif" && ext != ".png")
        {
            return "2";
        }
        // The limit is 1,048,576 bytes; a file of exactly that size passes.
        if (file.PostedFile.ContentLength > 1024 * 1024)
        {
            return "3";
        }
        string dir = HttpContext.Current.Server.MapPath(path);
        Directory.CreateDirectory(dir);
        // A 14-digit timestamp plus six hex characters makes two uploads in the same second
        // unlikely to share a name.
        s = DateTime.Now.ToString("yyyyMMddHHmmss") + Guid.NewGuid().ToString("N").Substring(0, 6) + ext;
        file.PostedFile.SaveAs(Path.Combine(dir, s));
        return "0";
    }
}
