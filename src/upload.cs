/*
 * Saves a posted image or flash file under a new name and reports the outcome as an index into
 * Resup; on success the saved path goes into FilePath.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI.HtmlControls;

namespace ralrolor
{
    /// <summary>
    /// 上传图片和 flash
    /// </summary>
    public class upload
    {
        //提示：0 上传成功，1 没有选择文件，2 文件类型不允许
        public string[] Resup = new string[]
        {
            "<script language=javascript>alert('上传成功!');</script>",
            "<script language=javascript>alert('请选择要上传的文件!');</script>",
            "<script language=javascript>alert('只能上传图片或 flash 文件!');</script>"
        };
        //上传后的文件路径（从网站根目录算起）
        public string FilePath = "";

        //把文件存进 path（相对当前页），返回 Resup 的序号
        public string Up(HtmlInputFile file, string path)
        {
            if (file.PostedFile == null || file.PostedFile.FileName == "")
            {
                return "1";
            }
            // Lowercased, so "Logo.GIF" passes as .gif; a name with no extension gives "" and is
            // refused.
            string ext = Path.GetExtension(file.PostedFile.FileName).ToLower();
            if (Array.IndexOf(new string[] { ".jpg", ".jpeg", ".gif", ".png", ".bmp", ".swf" }, ext) < 0)
            {
                return "2";
            }
            string name = Guid.NewGuid().ToString("N") + ext;
            file.PostedFile.SaveAs(HttpContext.Current.Server.MapPath(path + name));
            // path is relative to the page, so "../uploadfile/banner/" is stored as
            // "uploadfile/banner/<guid>.gif", counted from the site root.
            FilePath = path.Replace("../", "") + name;
            return "0";
        }
    }
}
