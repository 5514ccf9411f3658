/*
 * Signs in on one Browser, first with a wrong password and then with the right one, checking the
 * error alert, the redrawn form, the redirect and the menu page.
 */
using Xunit;

namespace Shop.Tests
{
    [Collection("site")]
    public class LoginTests
    {
        private readonly Site site;

        public LoginTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void WrongPasswordIsRefusedAndRightOneGoesToTheMenu()
        {
            var browser = new Browser(site.Url);
            string page = browser.Submit("login.aspx", "ImageButton1", new() { ["adminname"] = "admin", ["adminpwd"] = "admin" });
            Assert.Contains("alert('用户名或密码错误!')", page);
            // The password field is still present, so the form was drawn again after the refusal.
            Assert.Contains("id=\"adminpwd\"", page);
            page = browser.Submit("login.aspx", "ImageButton1", new() { ["adminname"] = "admin", ["adminpwd"] = "admin888" });
            Assert.Contains("window.location.href='index.html'", page);
            Assert.Contains("system/navigator.aspx", browser.Get("index.html"));
        }
    }
}
