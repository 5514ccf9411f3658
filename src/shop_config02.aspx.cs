/*
 * Edits a second group of store settings in the DB_Shopconfig row with shopid=1, such as ICP
 * filing, watermark, stock, points and display options. On first load Bind copies the row into the
 * form; four upload buttons each store a file in the same banner folder and put its path in a form
 * box, and ImageButton1_Click saves every field in one update and reloads the page.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ralrolor;

public partial class priretra_system_shop_config02 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            // Without an admin session the top window goes to the login page and Response.End
            // stops the request before Bind or any click handler runs.
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }

        if (!IsPostBack)
        {

            Bind();

        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // 上传图片
        upload up = new upload();
        string r;
        // The string from up.Up is used as an index into up.Resup, whose entry is written to the
        // response; the new path stays in shopicp2 until ImageButton1_Click saves it.
        r = up.Up(file1, "../../uploadfile/banner/");

        Response.Write(up.Resup[Convert.ToInt32(r)]);
        shopicp2.Text = up.FilePath;
    }

    protected void Button2_Click(object sender, EventArgs e)
    {
        // 上传图片
        upload up = new upload();
        string r;
        // Same upload flow; the path goes to shopwaterfile and is saved only with the form.
        r = up.Up(file2, "../../uploadfile/banner/");

        Response.Write(up.Resup[Convert.ToInt32(r)]);
        shopwaterfile.Text = up.FilePath;
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        // 上传图片
        upload up = new upload();
        string r;
        // Same upload flow, filling shopmopic.
        r = up.Up(file3, "../../uploadfile/banner/");

        Response.Write(up.Resup[Convert.ToInt32(r)]);
        shopmopic.Text = up.FilePath;
    }
    private void Bind()
    {
        string sql = "select top 1 * from DB_Shopconfig where shopid=1";
        DataTable dt = new DataTable();
        // Expects the shopid=1 row to exist, since Rows[0] is read without a row-count check.
        dt = access.GreatDs(sql).Tables[0];



        //ICP备案
        shopicp1.Value = dt.Rows[0]["shopicp1"].ToString();
        //ICP备案图片
        shopicp2.Text = dt.Rows[0]["shopicp2"].ToString();
        //图片水印
        shopwaterfile.Text = dt.Rows[0]["shopwaterfile"].ToString();
        //是否启用
        shopwater1.SelectedValue = dt.Rows[0]["shopwater1"].ToString();
        //水印透明度
        shopwater2.Value = dt.Rows[0]["shopwater2"].ToString();
        //是否开启库存
        shopku.SelectedValue = dt.Rows[0]["shopku"].ToString();
        //默认库存
        shopmoku.Value = dt.Rows[0]["shopmoku"].ToString();
        //card頭部
        cardhead.Value = dt.Rows[0]["cardhead"].ToString();
        shoppricebi.Value = dt.Rows[0]["shoppricebi"].ToString();
        //消费积分
        shopscore1.Value = dt.Rows[0]["shopscore1"].ToString();
        //注册积分
        shopscore2.Value = dt.Rows[0]["shopscore2"].ToString();
        //推荐积分
        shopscore3.Value = dt.Rows[0]["shopscore3"].ToString();
        //订单自动收货期限
        shophou.Value = dt.Rows[0]["shophou"].ToString();
        //是否开启商品详情标识
        shopisfig.SelectedValue = dt.Rows[0]["shopisfig"].ToString();
        //商品标识
        shopmopic.Text = dt.Rows[0]["shopmopic"].ToString();
        shophang.Value = dt.Rows[0]["shophang"].ToString();
        //赠送卡级积分
        shopmemberscore.Value = dt.Rows[0]["shopmemberscore"].ToString();
        //免费配送时间
        shoptntime.SelectedValue = dt.Rows[0]["shoptntime"].ToString();
        //免费配送地区
        shopmoarea.Value = dt.Rows[0]["shopmoarea"].ToString();
        //上传文件
        shopupfile.Value = dt.Rows[0]["shopupfile"].ToString();
        shopiswu.SelectedValue = dt.Rows[0]["shopiswu"].ToString();
        shopproping.SelectedValue = dt.Rows[0]["shopproping"].ToString();
        //是否需要订单审核
        shopisorder.SelectedValue = dt.Rows[0]["shopisorder"].ToString();
        //商品显示列表颜色
        shopprocolor.Value = dt.Rows[0]["shopprocolor"].ToString();
        //是否显示销售排行榜
        shopisflower.SelectedValue = dt.Rows[0]["shopisflower"].ToString();
        //是否显示点击排行榜
        shopisflower1.SelectedValue = dt.Rows[0]["shopisflower1"].ToString();
        shopmessage.Text = dt.Rows[0]["shopmessage"].ToString();
        // These checkbox columns must hold values Convert.ToBoolean accepts, such as a boolean or
        // a number, where nonzero gives checked.
        istotal1.Checked = Convert.ToBoolean(dt.Rows[0]["istotal1"]);
        istotal2.Checked = Convert.ToBoolean(dt.Rows[0]["istotal2"]);
        total1.Text = dt.Rows[0]["total1"].ToString();
        total2.Text = dt.Rows[0]["total2"].ToString();
        istotalpic.Checked = Convert.ToBoolean(dt.Rows[0]["istotalpic"]);

        // The flash box is filled from the flashfile column, the same pair ImageButton1_Click
        // writes back.
        flash.Text = dt.Rows[0]["flashfile"].ToString();

    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        // The first fourteen columns are concatenated into the text, numeric ones through
        // ToSqlNumber unquoted, text ones through re.replace inside quotes, istotalpic as True or
        // False; the remaining columns use ? marks.
        string sql = "update DB_Shopconfig set shopicp1='" + re.replace(shopicp1.Value) + "',shopicp2='" + re.replace(shopicp2.Text) + "',shopwaterfile='" + re.replace(shopwaterfile.Text) + "',shopwater1=" + ToSqlNumber(re.replace(shopwater1.SelectedValue)) + ",shopwater2=" + ToSqlNumber(re.replace(shopwater2.Value)) + ",shopku=" + ToSqlNumber(re.replace(shopku.SelectedValue)) + ",shopmoku=" + ToSqlNumber(re.replace(shopmoku.Value)) + ",shoppricebi=" + ToSqlNumber(re.replace(shoppricebi.Value)) + ",shophou='" + re.replace(shophou.Value) + "',cardhead='" + re.replace(cardhead.Value) + "',shopisfig=" + ToSqlNumber(re.replace(shopisfig.SelectedValue)) + ",shopmopic='" + re.replace(shopmopic.Text) + "',flashfile='" + re.replace(flash.Text) + "',istotalpic=" + istotalpic.Checked + ",shopscore1=?,shopscore2=?,shopscore3=?,shophang=?,shopmemberscore=?,shoptntime=?,shopmoarea=?,shopupfile=?,shopiswu=?,shopproping=?,shopisorder=?,shopprocolor=?,shopisflower=?,shopisflower1=?,shopmessage=?,istotal1=?,istotal2=?,total1=?,total2=? where shopid=1";
        // The nineteen arguments follow the order of the nineteen ? marks, so adding or moving a
        // column means changing both lists together; five text boxes pass raw, the two checkboxes
        // as booleans, the rest as ToSqlNumber strings.
        access.DoSql(sql, ToSqlNumber(shopscore1.Value), ToSqlNumber(shopscore2.Value), ToSqlNumber(shopscore3.Value), shophang.Value, ToSqlNumber(shopmemberscore.Value), ToSqlNumber(shoptntime.SelectedValue), shopmoarea.Value, shopupfile.Value, ToSqlNumber(shopiswu.SelectedValue), ToSqlNumber(shopproping.SelectedValue), ToSqlNumber(shopisorder.SelectedValue), shopprocolor.Value, ToSqlNumber(shopisflower.SelectedValue), ToSqlNumber(shopisflower1.SelectedValue), shopmessage.Text, istotal1.Checked, istotal2.Checked, ToSqlNumber(total1.Text), ToSqlNumber(total2.Text));
        // The script reload issues a fresh GET so Bind shows the saved values.
        Response.Write("<script language='javascript'>window.location.href='shop_config02.aspx';</script>");
        Response.End();         
    }
    protected void Button4_Click(object sender, EventArgs e)
    {
        upload up = new upload();
        string r;
        // Uploads from the flashfile control; the path goes to the flash box and reaches the
        // flashfile column on save.
        r = up.Up(flashfile, "../../uploadfile/banner/");

        Response.Write(up.Resup[Convert.ToInt32(r)]);
        flash.Text = up.FilePath;
    }

    private static string ToSqlNumber(string value)
    {
        decimal number;
        // " 7 " becomes 7 and "2,500" becomes 2500; null, empty or non-numeric text gives 0.
        if (decimal.TryParse(value, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out number))
        {
            return number.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        return "0";
    }
}
