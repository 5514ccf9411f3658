/*
 * Edits the store's general settings in the DB_Shopconfig row with shopid=1, with a three-level
 * region picker. Every admin request first writes a script of region arrays built from DB_Area; on
 * first load Bind copies the row into the form. An uploaded logo only fills a form box, so
 * ImageButton1_Click must be pressed afterwards to save it with every other field, then the page
 * reloads by script.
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

public partial class priretra_shop_config : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }

        // The region script is written on postbacks too, ahead of the page markup, so the picker
        // has its arrays whenever the form is shown.
        Response.Write(getJSContent());
        if (!IsPostBack)
        {

            Bind();

        }
    }

    /// <summary>
    /// Walks DB_Area as a tree: rows with parentid 0 form the top level, column 0 is the id that
    /// children carry as parentid, and column 2 is the shown name. One query runs per top-level row
    /// and per second-level row.
    /// </summary>
    public string getJSContent()
    {
        // Example: top rows A and B, A with children X and Y, X with children p and q, gives city
        // = ('A','B'), prov0 = ('X','Y'), place0_0 = ('p','q'), place0_1 = (), prov1 = (); loop
        // positions, not ids, link the levels.
        string provinceName = " var city = new Array(";
        string cityName = "";
        string areaName = "";
        string sqlprovince = "select * from DB_Area ";
        sqlprovince = sqlprovince + "where parentid=0";
        DataTable province = new DataTable();
        province = access.GreatDs(sqlprovince).Tables[0];

        for (int i = 0; i < province.Rows.Count; i++)
        {
            provinceName = provinceName + "'" + province.Rows[i][2].ToString().Trim() + "',";

            string sqlcity = "select * from DB_Area where ";
            sqlcity = sqlcity + "parentid = " + province.Rows[i][0].ToString().Trim();
            DataTable city = new DataTable();
            city = access.GreatDs(sqlcity).Tables[0];
            cityName = cityName + " var prov" + i + " = new Array(";
            for (int j = 0; j < city.Rows.Count; j++)
            {
                cityName = cityName + "'" + city.Rows[j][2].ToString().Trim() + "',";

                string sqlarea = "select * from DB_Area where ";
                sqlarea = sqlarea + "parentid = " + city.Rows[j][0].ToString().Trim();
                DataTable area = new DataTable();
                area = access.GreatDs(sqlarea).Tables[0];
                areaName = areaName + " var place" + i + "_" + j + " = new Array(";

                for (int k = 0; k < area.Rows.Count; k++)
                {
                    areaName = areaName + "'" + area.Rows[k][2].ToString().Trim() + "',";
                }
              
                // Each entry ends with a comma, removed only if present, so a node without
                // children yields an empty new Array().
                if (areaName.EndsWith(","))
                {
                    areaName = areaName.Substring(0, areaName.Length - 1);
                }
                areaName += ");\n\r";
            }
            if (cityName.EndsWith(","))
            {
                cityName = cityName.Substring(0, cityName.Length - 1);
            }
            cityName += ");\n\r";
        }
      
        if (provinceName.EndsWith(","))
        {
            provinceName = provinceName.Substring(0, provinceName.Length - 1);
        }
        provinceName += ");\n\r";
        return "<script language='javascript'>\n\r" + provinceName + cityName + areaName + "</script>";
    }
    private void Bind()
    {
         // Expects the shopid=1 row to exist, since Rows[0] is read without a row-count check.
         string sql="select top 1 * from DB_Shopconfig where shopid=1";
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];

//商城名称
shopname.Value=dt.Rows[0]["shopname"].ToString();
//商城网址
shopurl.Value=dt.Rows[0]["shopurl"].ToString();
//商城标题
shoptitle.Value=dt.Rows[0]["shoptitle"].ToString();
//商城说明
shopcontent.Value=dt.Rows[0]["shopcontent"].ToString();
//关键字
shopkey.Value=dt.Rows[0]["shopkey"].ToString();
//省
Label1.Text =dt.Rows[0]["shopcountry"].ToString();
//市
Label2.Text =dt.Rows[0]["shopprovince"].ToString();
//区
Label3.Text =dt.Rows[0]["shopcity"].ToString();
//详细地址
shopaddress.Value=dt.Rows[0]["shopaddress"].ToString();
//QQ号码
shopqq.Value=dt.Rows[0]["shopqq"].ToString();
//MSN
shopmsn.Value=dt.Rows[0]["shopmsn"].ToString();
//阿里旺旺
shopaliwan.Value=dt.Rows[0]["shopaliwan"].ToString();
//Skype
shopskype.Value=dt.Rows[0]["shopskype"].ToString();
//雅虎
shopyahoo.Value=dt.Rows[0]["shopyahoo"].ToString();
//电子邮箱
shopemail.Value=dt.Rows[0]["shopemail"].ToString();
//联系电话
shoptel.Value=dt.Rows[0]["shoptel"].ToString();
//是否开启网站
shopisweb.SelectedValue=dt.Rows[0]["shopisweb"].ToString();
//网站关闭原因
shopwebmsg.Text=dt.Rows[0]["shopwebmsg"].ToString();
//LOGO
shoplogo.Text=dt.Rows[0]["shoplogo"].ToString();
//会员订单邮件通知
shopmembermsg.Text=dt.Rows[0]["shopmembermsg"].ToString();
//公告信息
shopmsg.Text=dt.Rows[0]["shopmsg"].ToString();  

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // 上传图片
        upload up = new upload();
        string r;
        // The string from up.Up becomes an index into up.Resup, whose entry is written to the
        // response; the new path sits in shoplogo until the form is saved.
        r = up.Up(file1, "../../uploadfile/banner/");

        Response.Write(up.Resup[Convert.ToInt32(r)]);
        shoplogo.Text = up.FilePath;
        
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
       // Region values come from the posted picker fields, not from Label1 to Label3, and map city
       // to shopcountry, province to shopprovince and place to shopcity.
       string city = Request.Form["city"];
       string province = Request.Form["province"];
       string place = Request.Form["place"];
        // The picker's placeholder option is stored as an empty string rather than as its text.
        if (city == "请选择")
        {
            city = "";
        }
        if (province == "请选择")
        {
            province = "";
        }
        if (place == "请选择")
        {
            place = "";
        }

        // Text fields go through re.replace inside single quotes; shopisweb goes through
        // ToSqlNumber unquoted, so a missing selection is written as 0.
        string sql = "update DB_Shopconfig set shopname='" + re.replace(shopname.Value) + "',shopurl='" + re.replace(shopurl.Value) + "',shoptitle='" + re.replace(shoptitle.Value) + "',shopcontent='" + re.replace(shopcontent.Value) + "',shopkey='" + re.replace(shopkey.Value) + "',shopcountry='" + re.replace(city) + "',shopprovince='" + re.replace(province) + "',shopcity='" + re.replace(place) + "',shopaddress='" + re.replace(shopaddress.Value) + "',shopqq='" + re.replace(shopqq.Value) + "',shopmsn='" + re.replace(shopmsn.Value) + "',shopaliwan='" + re.replace(shopaliwan.Value) + "',shopskype='" + re.replace(shopskype.Value) + "',shopyahoo='" + re.replace(shopyahoo.Value) + "',shopemail='" + re.replace(shopemail.Value) + "',shoptel='" + re.replace(shoptel.Value) + "',shopisweb=" + ToSqlNumber(re.replace(shopisweb.SelectedValue)) + ",shopwebmsg='" + re.replace(shopwebmsg.Text) + "',shoplogo='" + re.replace(shoplogo.Text) + "',shopmembermsg='" + re.replace(shopmembermsg.Text) + "',shopmsg='" + re.replace(shopmsg.Text) + "' where shopid=1";
        access.DoSql(sql);
        // The script reload issues a fresh GET, so Bind runs again and shows what was saved.
        Response.Write("<script language='javascript'>window.location.href='shop_config.aspx';</script>");
        Response.End();      
    }

    private static string ToSqlNumber(string value)
    {
        decimal number;
        // " 3 " becomes 3 and "1,200.50" becomes 1200.50; null, empty or non-numeric text gives 0.
        if (decimal.TryParse(value, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out number))
        {
            return number.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        return "0";
    }
}
