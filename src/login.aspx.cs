/*
 * Admin sign-in: a name and password equal to the AdminName and AdminPassword app settings put the
 * name in Session["Adminlogin"] and send the browser to index.html; anything else gets an error
 * alert.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
public class priretra_login : System.Web.UI.Page
{
    protected HtmlInputText adminname;
    protected HtmlInputPassword adminpwd;
    protected ImageButton ImageButton1;
    protected HtmlForm form1;

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        //用户名和密码与 Web.config 中的管理员相同才能登陆
        if (adminname.Value == ConfigurationManager.AppSettings["AdminName"] && adminpwd.Value == ConfigurationManager.AppSettings["AdminPassword"])
        {
            Session["Adminlogin"] = adminname.Value;
            Response.Write("<script language=javascript>window.location.href='index.html';</script>");
            // Ends the response so the error alert below is not also written.
            Response.End();
        }
        Response.Write("<script language=javascript>alert('用户名或密码错误!');</script>");
    }
}
