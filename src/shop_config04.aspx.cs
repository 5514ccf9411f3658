/*
 * Edits a second group of columns in the same shopid 1 configuration row that shop_config03 uses.
 * Page_Load sends the top window to the login page when there is no Adminlogin session value, and
 * calls Bind only on the first request. ImageButton1_Click runs IsNumber on four fields and
 * IsNumberOrBoolean on the list and flag values. When both checks pass it builds a single UPDATE
 * with every value written into the SQL text, and it redirects back whether or not the update ran.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class priretra_system_shop_config04 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //是否登陆
        if (Session["Adminlogin"] == null)
        {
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
        // As on the other config page, Rows[0] assumes the shopid 1 row exists, and each
        // SelectedValue assignment throws if the stored value is not an item of that list.
        string sql = "select top 1 * from DB_Shopconfig where shopid=1";
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        shopcofig.Value = dt.Rows[0]["shopcofig"].ToString();
        shopisfapai.SelectedValue = dt.Rows[0]["shopisfapai"].ToString();
        shopisscore.SelectedValue = dt.Rows[0]["shopisscore"].ToString();
        shopishongbao.SelectedValue = dt.Rows[0]["shopishongbao"].ToString();
        shopisyuscore.SelectedValue = dt.Rows[0]["shopisyuscore"].ToString();
        shopisque.SelectedValue = dt.Rows[0]["shopisque"].ToString();

        shopisemail1.SelectedValue = dt.Rows[0]["shopisemail1"].ToString();
        shopisemail2.SelectedValue = dt.Rows[0]["shopisemail2"].ToString();
        shopisemail3.SelectedValue = dt.Rows[0]["shopisemail3"].ToString();
        shopisemail4.SelectedValue = dt.Rows[0]["shopisemail4"].ToString();

        shopisorder1.SelectedValue = dt.Rows[0]["shopisorder1"].ToString();
        shopisorder2.SelectedValue = dt.Rows[0]["shopisorder2"].ToString();
        shopisorder3.SelectedValue = dt.Rows[0]["shopisorder3"].ToString();
        shopisorder4.SelectedValue = dt.Rows[0]["shopisorder4"].ToString();
        shopisorder5.SelectedValue = dt.Rows[0]["shopisorder5"].ToString();

        shopispro1.SelectedValue = dt.Rows[0]["shopispro1"].ToString();
        shopispro2.SelectedValue = dt.Rows[0]["shopispro2"].ToString();
        shopispro3.SelectedValue = dt.Rows[0]["shopispro3"].ToString();

         shopcontent1.Text =  dt.Rows[0]["shopcontent1"].ToString();
         shopislog.SelectedValue = dt.Rows[0]["shopislog"].ToString();
         shopsmallprice.Value = dt.Rows[0]["shopsmallprice"].ToString();
         shopisorders.SelectedValue = dt.Rows[0]["shopisorders"].ToString();

         shoppaiprice1.Value = dt.Rows[0]["shoppaiprice1"].ToString();
         shoppaiprice2.Value = dt.Rows[0]["shoppaiprice2"].ToString();
         shoppaiprice3.Value = dt.Rows[0]["shoppaiprice3"].ToString();

         shoppaitype1.Value = dt.Rows[0]["shoppaitype1"].ToString();
         shoppaitype2.Value = dt.Rows[0]["shoppaitype2"].ToString();
         shoppaitype3.Value = dt.Rows[0]["shoppaitype3"].ToString();
         shopordertime1.SelectedValue = dt.Rows[0]["shopordertime1"].ToString();
         shopordertime2.SelectedValue = dt.Rows[0]["shopordertime2"].ToString();
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string sql;
        // Both checks must pass for the update to run; a failure discards all edits without a
        // message before the redirect.
        if (IsNumber(shopsmallprice.Value, shoppaiprice1.Value, shoppaiprice2.Value, shoppaiprice3.Value)
            && IsNumberOrBoolean(shopcofig.Value, shopisfapai.SelectedValue, shopisscore.SelectedValue, shopishongbao.SelectedValue, shopisyuscore.SelectedValue, shopisque.SelectedValue,
                shopisemail1.SelectedValue, shopisemail2.SelectedValue, shopisemail3.SelectedValue, shopisemail4.SelectedValue,
                shopisorder1.SelectedValue, shopisorder2.SelectedValue, shopisorder3.SelectedValue, shopisorder4.SelectedValue, shopisorder5.SelectedValue,
                shopispro1.SelectedValue, shopispro2.SelectedValue, shopispro3.SelectedValue,
                shopislog.SelectedValue, shopisorders.SelectedValue, shopordertime1.SelectedValue, shopordertime2.SelectedValue))
        {
            // Checked values are written without quotes. shopcontent1 and shoppaitype1 to 3 go
            // through neither helper and are wrapped in single quotes, and every value first
            // passes through re.replace.
            sql = "update DB_Shopconfig set shopcofig=" + re.replace(shopcofig.Value) + ",shopisfapai=" + re.replace(shopisfapai.SelectedValue) + ",shopisscore=" + re.replace(shopisscore.SelectedValue) + ",shopishongbao=" + re.replace(shopishongbao.SelectedValue) + ",shopisyuscore=" + re.replace(shopisyuscore.SelectedValue) + ",shopisque=" + re.replace(shopisque.SelectedValue) + ",shopisemail1=" + re.replace(shopisemail1.SelectedValue) + ",shopisemail2=" + re.replace(shopisemail2.SelectedValue) + ",shopisemail3=" + re.replace(shopisemail3.SelectedValue) + ",shopisemail4=" + re.replace(shopisemail4.SelectedValue) + ",shopisorder1=" + re.replace(shopisorder1.SelectedValue) + ",shopisorder2=" + re.replace(shopisorder2.SelectedValue) + ",shopisorder3=" + re.replace(shopisorder3.SelectedValue) + ",shopisorder4=" + re.replace(shopisorder4.SelectedValue) + ",shopisorder5=" + re.replace(shopisorder5.SelectedValue) + ",shopispro1=" + re.replace(shopispro1.SelectedValue) + ",shopispro2=" + re.replace(shopispro2.SelectedValue) + ",shopispro3=" + re.replace(shopispro3.SelectedValue) + ",shopcontent1='" + re.replace(shopcontent1.Text) + "',shopislog="+re.replace(shopislog.SelectedValue)+",shopsmallprice="+re.replace(shopsmallprice.Value)+",shopisorders="+re.replace(shopisorders.SelectedValue)+",shoppaitype1='" + re.replace(shoppaitype1.Value) + "',shoppaitype2='" + re.replace(shoppaitype2.Value) + "',shoppaitype3='" + re.replace(shoppaitype3.Value) + "',shoppaiprice1=" + re.replace(shoppaiprice1.Value) + ",shoppaiprice2=" + re.replace(shoppaiprice2.Value) + ",shoppaiprice3=" + re.replace(shoppaiprice3.Value) + ",shopordertime1=" + re.replace(shopordertime1.SelectedValue) + ",shopordertime2=" + re.replace(shopordertime2.SelectedValue) + " where shopid=1"; 
            access.DoSql(sql);
        }
        Response.Write("<script language='javascript'>window.location.href='shop_config04.aspx';</script>");
        Response.End();
    }
    /// <summary>
    /// A value passes when it parses either as an invariant-culture decimal or as a bool: "1",
    /// "0.5" and "True" pass, while "yes" and "" fail. bool.TryParse ignores case and surrounding
    /// whitespace.
    /// </summary>
    private static bool IsNumberOrBoolean(params string[] values)
    {
        decimal number;
        bool flag;
        foreach (string value in values)
        {
            if (!decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) && !bool.TryParse(value, out flag))
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// This uses the same rule as IsNumberOrBoolean but without the bool fallback, so "True" fails
    /// here and these fields must be numeric.
    /// </summary>
    private static bool IsNumber(params string[] values)
    {
        decimal number;
        foreach (string value in values)
        {
            if (!decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return false;
            }
        }
        return true;
    }
}
