/*
 * Checks four admin settings pages by submitting their forms from a signed-in Browser and reading
 * the values back. Fields that are not overridden are posted as the page showed them, so they keep
 * what was stored. On shop_config03 and shop_config04 a submission with a non-number in a number
 * box saves nothing.
 */
using Xunit;

namespace Shop.Tests
{
    [Collection("site")]
    public class SettingsTests
    {
        private readonly Site site;

        public SettingsTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void ShopConfig03SavesDisplaySettingsOnlyWhenNumbersAreNumbers()
        {
            var browser = site.SignIn();
            browser.Submit("system/shop_config03.aspx", "ImageButton1", new() { ["shopwidth"] = "150", ["shopheight1"] = "420", ["shopindexkey"] = "新品", ["shoppainum"] = "15", ["shopisopen"] = "on" });
            var form = browser.Form("system/shop_config03.aspx");
            // shopheight was not sent as a change, so it keeps its stored 120.
            Assert.Equal(("150", "120", "420", "新品", "15", "on"), (form["shopwidth"], form["shopheight"], form["shopheight1"], form["shopindexkey"], form["shoppainum"], form["shopisopen"]));

            // "宽" in shopheight blocks the whole save, so the valid shopwidth 200 and shopindexkey
            // 旧品 are dropped too.
            browser.Submit("system/shop_config03.aspx", "ImageButton1", new() { ["shopwidth"] = "200", ["shopindexkey"] = "旧品", ["shopheight"] = "宽" });
            form = browser.Form("system/shop_config03.aspx");
            Assert.Equal(("150", "120", "420", "新品"), (form["shopwidth"], form["shopheight"], form["shopheight1"], form["shopindexkey"]));
        }

        [Fact]
        public void ShopConfig04SavesOnlyWhenNumbersAreNumbers()
        {
            var browser = site.SignIn();
            browser.Submit("system/shop_config04.aspx", "ImageButton1", new() { ["shopisfapai"] = "0", ["shopsmallprice"] = "9.5", ["shoppaitype1"] = "支付宝", ["shopordertime2"] = "7", ["shopcontent1"] = "须知" });
            var form = browser.Form("system/shop_config04.aspx");
            Assert.Equal(("0", "9.5", "支付宝", "7", "须知"), (form["shopisfapai"], form["shopsmallprice"], form["shoppaitype1"], form["shopordertime2"], form["shopcontent1"]));

            // "两元" is not a number, so the new shoppaitype1 is not kept.
            browser.Submit("system/shop_config04.aspx", "ImageButton1", new() { ["shoppaitype1"] = "现金", ["shoppaiprice2"] = "两元" });
            Assert.Equal("支付宝", browser.Form("system/shop_config04.aspx")["shoppaitype1"]);
        }

        [Fact]
        public void ShopConfig05SavesWhatProductPagesShow()
        {
            var browser = site.SignIn();
            browser.Submit("system/shop_config05.aspx", "ImageButton1", new() { ["shopstyle"] = "1", ["shopshowku"] = "0" });
            var form = browser.Form("system/shop_config05.aspx");
            // shopshowcode is posted as the page showed it and still reads 1 afterwards.
            Assert.Equal(("1", "0", "1"), (form["shopstyle"], form["shopshowku"], form["shopshowcode"]));
        }

        [Fact]
        public void CaptchaSavesSizeFormsAndSwitchAfterSigningIn()
        {
            // Without a session the page sends the top window to the sign-in page.
            Assert.Contains("window.top.location.href='../login.aspx'", new Browser(site.Url).Get("system/captcha_manage.aspx"));
            var browser = site.SignIn();
            // A null value leaves vodename1 out of the post, as a browser does for an unticked
            // box, so it is saved unticked and is missing from the form afterwards.
            browser.Submit("system/captcha_manage.aspx", "ImageButton1", new() { ["vodewidth"] = "80", ["vodename1"] = null, ["vodename3"] = "on", ["isvode"] = "0" });
            var form = browser.Form("system/captcha_manage.aspx");
            Assert.Equal(("80", "20", "on", "0"), (form["vodewidth"], form["vodeheight"], form["vodename3"], form["isvode"]));
            Assert.False(form.ContainsKey("vodename1"));
        }
    }
}
