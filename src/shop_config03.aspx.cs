/*
 * Loads the single shop configuration row with shopid 1 into the form controls and writes the
 * edited values back to it. Page_Load sends the top window to the login page when there is no
 * Adminlogin session value. It fills the form with Bind only on the first request, so posted edits
 * are not overwritten before the click handler reads them. ImageButton1_Click checks the numeric
 * fields with IsNumber, runs one UPDATE when all of them pass, and redirects back to the page in
 * every case.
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

public partial class priretra_system_shop_config03 : System.Web.UI.Page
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
        // Rows[0] assumes the shopid 1 row exists; with no rows the indexer throws and the page
        // fails.
        string sql = "select top 1 * from DB_Shopconfig where shopid=1";
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        shopindexkey.Value = dt.Rows[0]["shopindexkey"].ToString();
        shopdate.Value = dt.Rows[0]["shopdate"].ToString();
        shoptime.Value = dt.Rows[0]["shoptime"].ToString();
        shophuobi.Value = dt.Rows[0]["shophuobi"].ToString();
        shopwidth.Value = dt.Rows[0]["shopwidth"].ToString();
        shopheight.Value = dt.Rows[0]["shopheight"].ToString();
        shopwidth1.Value = dt.Rows[0]["shopwidth1"].ToString();
        shopheight1.Value = dt.Rows[0]["shopheight1"].ToString();
        shoppainum.Value = dt.Rows[0]["shoppainum"].ToString();
        shopoldnum.Value = dt.Rows[0]["shopoldnum"].ToString();
        shoppingnum.Value = dt.Rows[0]["shoppingnum"].ToString();
        shopxiannum.Value = dt.Rows[0]["shopxiannum"].ToString();
        shopnewsnum.Value = dt.Rows[0]["shopnewsnum"].ToString();
        shoppronum.Value = dt.Rows[0]["shoppronum"].ToString();
        // Assigning SelectedValue to a list control throws when the stored value is not one of its
        // items, so the column values must match the list items.
        shoppriceze.SelectedValue = dt.Rows[0]["shoppriceze"].ToString();
        shoppage.Value = dt.Rows[0]["shoppage"].ToString();
        shopmoorder1.SelectedValue = dt.Rows[0]["shopmoorder1"].ToString();
        shopmoorder2.SelectedValue = dt.Rows[0]["shopmoorder2"].ToString();
        shoptypes.Value = dt.Rows[0]["shoptypes"].ToString();
        shoppicnum.Value = dt.Rows[0]["shoppicnum"].ToString();
        shoptitleleg.Value = dt.Rows[0]["shoptitleleg"].ToString();
        shopcuntry1.Value = dt.Rows[0]["shopcuntry1"].ToString();
        shopprovince1.Value = dt.Rows[0]["shopprovince1"].ToString();
        shopcity1.Value = dt.Rows[0]["shopcity1"].ToString();
        shoparea1.Value = dt.Rows[0]["shoparea1"].ToString();
        shopnum2.Value = dt.Rows[0]["shopnum2"].ToString();
        shopshowlink.SelectedValue = dt.Rows[0]["shopshowlink"].ToString();
        shopshowlang.SelectedValue = dt.Rows[0]["shopshowlang"].ToString();
        // The direct cast needs the column to hold a boolean; a DBNull value throws
        // InvalidCastException.
        shopisopen.Checked = (bool)dt.Rows[0]["shopisopen"];
        shopopeninfo.Text = dt.Rows[0]["shopopeninfo"].ToString();
        homeshowpnum1.Value = dt.Rows[0]["homeshowpnum1"].ToString();
        homeshowpnum2.Value = dt.Rows[0]["homeshowpnum2"].ToString();
        homeshowpnum3.Value = dt.Rows[0]["homeshowpnum3"].ToString();
        homeshowpnum4.Value = dt.Rows[0]["homeshowpnum4"].ToString();
        homeshowpnum5.Value = dt.Rows[0]["homeshowpnum5"].ToString();
        homeshownnum.Value = dt.Rows[0]["homeshownnum"].ToString();
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string sql;
        // Every field listed here must parse as a decimal. One empty or non-numeric box skips the
        // whole update with no message, and the redirect below then reloads the stored values.
        if (IsNumber(shopwidth.Value, shopheight.Value, shopwidth1.Value, shopheight1.Value, shoppainum.Value, shopoldnum.Value, shoppingnum.Value, shopxiannum.Value, shopnewsnum.Value, shoppronum.Value, shoppage.Value, shoppicnum.Value, shoptitleleg.Value, shopnum2.Value,
            homeshowpnum1.Value, homeshowpnum2.Value, homeshowpnum3.Value, homeshowpnum4.Value, homeshowpnum5.Value, homeshownnum.Value))
        {
            // The four size values are spliced into the SQL text once IsNumber has passed them.
            // The other columns use ? placeholders filled by position, so the argument list below
            // must keep the same order as the SET list.
            sql = "update DB_Shopconfig set shopwidth=" + re.replace(shopwidth.Value) + ",shopheight=" + re.replace(shopheight.Value) + ",shopwidth1=" + re.replace(shopwidth1.Value) + ",shopheight1=" + re.replace(shopheight1.Value) + ",shopindexkey=?,shopdate=?,shoptime=?,shophuobi=?,shoppainum=?,shopoldnum=?,shoppingnum=?,shopxiannum=?,shopnewsnum=?,shoppronum=?,shoppriceze=?,shoppage=?,shopmoorder1=?,shopmoorder2=?,shoptypes=?,shoppicnum=?,shoptitleleg=?,shopcuntry1=?,shopprovince1=?,shopcity1=?,shoparea1=?,shopnum2=?,shopshowlink=?,shopshowlang=?,shopisopen=?,shopopeninfo=?,homeshowpnum1=?,homeshowpnum2=?,homeshowpnum3=?,homeshowpnum4=?,homeshowpnum5=?,homeshownnum=? where shopid=1";
            // shopisopen.Checked is passed as a bool; every other argument is a string.
            access.DoSql(sql, shopindexkey.Value, shopdate.Value, shoptime.Value, shophuobi.Value, shoppainum.Value, shopoldnum.Value, shoppingnum.Value, shopxiannum.Value, shopnewsnum.Value, shoppronum.Value, shoppriceze.SelectedValue, shoppage.Value, shopmoorder1.SelectedValue, shopmoorder2.SelectedValue, shoptypes.Value, shoppicnum.Value, shoptitleleg.Value,
                shopcuntry1.Value, shopprovince1.Value, shopcity1.Value, shoparea1.Value, shopnum2.Value, shopshowlink.SelectedValue, shopshowlang.SelectedValue, shopisopen.Checked, shopopeninfo.Text, homeshowpnum1.Value, homeshowpnum2.Value, homeshowpnum3.Value, homeshowpnum4.Value, homeshowpnum5.Value, homeshownnum.Value);
        }
        // The redirect reloads the page as a fresh request, so Bind shows what is now stored.
        Response.Write("<script language='javascript'>window.location.href='shop_config03.aspx';</script>");
        Response.End();
    }
    /// <summary>
    /// Values are parsed with NumberStyles.Float and the invariant culture: "1.5", "-2" and "1e3"
    /// pass, while "1,000", "" and null fail. An empty argument list returns true.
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
