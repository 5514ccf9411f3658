/*
 * Loads and saves the captcha settings kept in the DB_Shopvode row with vodeid=1. Page_Load turns
 * away requests without an Adminlogin session and fills the form from that row on first load only;
 * ImageButton1_Click writes the form back and reloads the page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using ralrolor;
public partial class priretra_system_captcha_manage : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //是否登陆
        if (Session["Adminlogin"] == null)
        {
            // Without an admin session the whole browser window, not just a frame, goes to the
            // login page, and Response.End stops the request so Bind and the click handler never
            // run.
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        if (!IsPostBack)
        {

            Bind();

        }
    }

    private void Bind()
    {
        string sql = "select * from DB_Shopvode where vodeid=1";
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        // With no matching row the controls keep the values set in the page markup.
        if (dt.Rows.Count > 0)
        {  
        //验证码宽度
            vodewidth.Value=dt.Rows[0]["vodewidth"].ToString();
        //验证码高度
        vodeheight.Value = dt.Rows[0]["vodeheight"].ToString();
        //验证
        vodename1.Checked = Convert.ToBoolean(dt.Rows[0]["vodename1"]);
        vodename2.Checked = Convert.ToBoolean(dt.Rows[0]["vodename2"]);
        vodename3.Checked = Convert.ToBoolean(dt.Rows[0]["vodename3"]);
        vodename4.Checked = Convert.ToBoolean(dt.Rows[0]["vodename4"]);
        //是否启用验证
        isvode.SelectedValue = dt.Rows[0]["isvode"].ToString();
   
      }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        // Checkbox states are concatenated as the text True or False, while the three numeric
        // fields go through ToSqlNumber, so a blank or non-numeric box is stored as 0.
        string sql = "update DB_Shopvode set vodename1=" + vodename1.Checked + ",vodename2=" + vodename2.Checked + ",vodename3=" + vodename3.Checked + ",vodename4=" + vodename4.Checked + ",isvode=" + ToSqlNumber(re.replace(isvode.SelectedValue)) + ",vodewidth=" + ToSqlNumber(re.replace(vodewidth.Value)) + ",vodeheight=" + ToSqlNumber(re.replace(vodeheight.Value)) + " where vodeid=1";
        access.DoSql(sql);
        Response.Write("<script language='javascript'>window.location.href='captcha_manage.aspx';</script>");
        Response.End();
    }

    private static string ToSqlNumber(string value)
    {
        decimal number;
        // Invariant-culture parse allowing sign, decimal point and thousands separators: " 1,200.5
        // " becomes 1200.5, and null, empty or "abc" become 0.
        if (decimal.TryParse(value, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out number))
        {
            return number.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        return "0";
    }
}
