/*
 * Tests the main shop settings page, its logo upload and shop_config02 through a signed-in
 * Browser. On the main page the area script arrays come from the DB_Area table, and the chosen
 * city, province and place are shown in Label1 to Label3. An uploaded logo is saved under
 * uploadfile/banner, and its path is put into the shoplogo field.
 */
using System;
using System.IO;
using Xunit;

namespace Shop.Tests
{
    [Collection("site")]
    public class ShopConfigTests
    {
        private readonly Site site;

        public ShopConfigTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void ShopConfigSavesFieldsAndAreasFromDbArea()
        {
            var browser = site.SignIn();
            string page = browser.Get("system/shop_config.aspx");
            // Expected arrays: the provinces in order, then the cities of entry 1 and the places
            // of that entry's first city.
            Assert.Contains("var city = new Array('广东省','浙江省','四川省');", page);
            Assert.Contains("var prov1 = new Array('杭州市','宁波市');", page);
            Assert.Contains("var place1_0 = new Array('西湖区','滨江区');", page);

            // The apostrophe in shopname must come back unchanged after the save.
            browser.Submit("system/shop_config.aspx", "ImageButton1", new() { ["shopname"] = "小店's", ["shoptel"] = "12345", ["shopmsg"] = "新公告", ["shopisweb"] = "0", ["city"] = "浙江省", ["province"] = "杭州市", ["place"] = "西湖区" });
            page = browser.Get("system/shop_config.aspx");
            var form = Browser.Fields(page);
            Assert.Equal(("小店's", "12345", "新公告", "0"), (form["shopname"], form["shoptel"], form["shopmsg"], form["shopisweb"]));
            Assert.Contains("<span id=\"Label1\">浙江省</span> <span id=\"Label2\">杭州市</span> <span id=\"Label3\">西湖区</span>", page);

            // Choosing the 请选择 placeholder clears the stored area, leaving Label1 empty.
            browser.Submit("system/shop_config.aspx", "ImageButton1", new() { ["city"] = "请选择", ["province"] = "请选择", ["place"] = "请选择" });
            Assert.Contains("<span id=\"Label1\"></span>", browser.Get("system/shop_config.aspx"));
        }

        [Fact]
        public void LogoUploadKeepsPicturesAndRefusesOtherFiles()
        {
            var browser = site.SignIn();
            byte[] gif = Convert.FromBase64String("R0lGODlhAQABAIAAAP///wAAACwAAAAAAQABAAACAkQBADs=");
            // Button1 is a plain button, so Submit posts it as a field and sends a multipart body
            // carrying file1.
            string page = browser.Submit("system/shop_config.aspx", "Button1", new(), new() { ["file1"] = ("logo.gif", gif) });
            Assert.Contains("alert('上传成功!')", page);
            string logo = Browser.Fields(page)["shoplogo"];
            Assert.Matches("^uploadfile/banner/\\w+\\.gif$", logo);
            Assert.Equal(gif, File.ReadAllBytes(Path.Combine(site.Web, logo)));
            // The file is also served over HTTP from the site root, one level above priretra/.
            Assert.Equal(gif, new System.Net.Http.HttpClient().GetByteArrayAsync(site.Url.Replace("priretra/", logo)).Result);

            // Counts the banner files so the refused upload can be shown to write nothing.
            int count = Directory.GetFiles(Path.Combine(site.Web, "uploadfile/banner")).Length;
            page = browser.Submit("system/shop_config.aspx", "Button1", new(), new() { ["file1"] = ("logo.txt", new byte[] { 65 }) });
            Assert.Contains("alert('只能上传图片或 flash 文件!')", page);
            Assert.Equal(count, Directory.GetFiles(Path.Combine(site.Web, "uploadfile/banner")).Length);
        }

        [Fact]
        public void ShopConfig02SavesItsSettings()
        {
            var browser = site.SignIn();
            browser.Submit("system/shop_config02.aspx", "ImageButton1", new() { ["shopicp1"] = "粤ICP备1号", ["shopwater2"] = "55", ["shopmoku"] = "很多", ["shopku"] = "0", ["cardhead"] = "vip", ["istotalpic"] = "on", ["shopscore1"] = "7", ["shoptntime"] = "2", ["shopmessage"] = "留言须知", ["istotal1"] = "on" });
            var form = browser.Form("system/shop_config02.aspx");
            // The non-numeric shopmoku is not stored as typed; the form then shows 0.
            Assert.Equal(("粤ICP备1号", "55", "0", "0", "vip", "on"), (form["shopicp1"], form["shopwater2"], form["shopmoku"], form["shopku"], form["cardhead"], form["istotalpic"]));
            Assert.Equal(("7", "2", "留言须知", "on"), (form["shopscore1"], form["shoptntime"], form["shopmessage"], form["istotal1"]));
        }
    }
}
