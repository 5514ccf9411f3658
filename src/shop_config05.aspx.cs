/*
 * Edits the single DB_Shopconfig row with shopid 1 through seven radio-button lists. On the first
 * request Bind reads the row and selects each stored value in its list. The image button writes
 * every list's selected value back to the matching column in one update and reloads the page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public class priretra_system_shop_config05 : System.Web.UI.Page
{
    protected RadioButtonList shopshowcode;
    protected RadioButtonList shopshowpai;
    protected RadioButtonList shopshoweight;
    protected RadioButtonList shopshowku;
    protected RadioButtonList shopshowvisible;
    protected RadioButtonList shopstyle;
    protected RadioButtonList shopshowstore;
    protected ImageButton ImageButton1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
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
        // Only the row with shopid 1 is read and written; if it is missing, Rows[0] throws.
        string strSql = "select top 1 * from DB_Shopconfig where shopid=1";
        DataTable dt = new DataTable();
        dt = access.GreatDs(strSql).Tables[0];

        // Setting SelectedValue to a value that matches no radio item throws, so every stored
        // column value must be one of its list's item values.
        shopshowcode.SelectedValue = dt.Rows[0]["shopshowcode"].ToString();
        shopshowpai.SelectedValue = dt.Rows[0]["shopshowpai"].ToString();
        shopshoweight.SelectedValue = dt.Rows[0]["shopshoweight"].ToString();
        shopshowku.SelectedValue = dt.Rows[0]["shopshowku"].ToString();
        shopshowvisible.SelectedValue = dt.Rows[0]["shopshowvisible"].ToString();
        shopstyle.SelectedValue = dt.Rows[0]["shopstyle"].ToString();
        shopshowstore.SelectedValue = dt.Rows[0]["shopshowstore"].ToString();
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string Sql;
        // Each selected value passes through re.replace and goes in unquoted; all seven columns
        // are set in one statement.
        Sql="update DB_Shopconfig set shopshowcode="+re.replace(shopshowcode.SelectedValue)+",shopshowpai="+re.replace(shopshowpai.SelectedValue)+",shopshoweight="+re.replace(shopshoweight.SelectedValue)+",shopshowku="+re.replace(shopshowku.SelectedValue)+",shopshowvisible="+re.replace(shopshowvisible.SelectedValue)+",shopstyle="+re.replace(shopstyle.SelectedValue)+",shopshowstore="+re.replace(shopshowstore.SelectedValue)+" where shopid=1";
        access.DoSql(Sql);
        // The redirect is a fresh request rather than a postback, so Bind reloads the controls
        // from the saved row.
        Response.Write("<script language='javascript'>window.location.href='shop_config05.aspx';</script>");
        Response.End();
    }
}
