/*
 * Exercises the two navigation-item admin lists, navigator and navigatora, on the shared site. Add
 * creates an item through its edit page and reads the new id back from the list. The tests then
 * nest, hide, reorder, move and delete items and check the list HTML, where an item with children
 * gets an open_menu link and a tr_<id> row holding them. Items stay in the shared database across
 * tests, so each test uses its own names.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Shop.Tests
{
    [Collection("site")]
    public class NavigatorTests
    {
        private readonly Site site;

        public NavigatorTests(Site site)
        {
            this.site = site;
        }

        private static string Add(Browser browser, string page, string name, string parent, string place)
        {
            // Reads the id from the item's edit link in the list; if the name is not found the
            // result is an empty string.
            Assert.Contains("栏目添加成功", browser.Submit("system/" + page + "_edit.aspx", "ImageButton1", new() { ["typeid"] = parent, ["classname"] = name, ["classorder"] = "1", ["classpcs"] = place }));
            return Regex.Match(browser.Get("system/" + page + ".aspx"), "cid=(\\d+)&lan=cn'>" + name + "<").Groups[1].Value;
        }

        [Fact]
        public void ListBeforeSigningInGoesToTheSignInPage()
        {
            Assert.Contains("window.top.location.href='../login.aspx'", new Browser(site.Url).Get("system/navigator.aspx"));
        }

        [Fact]
        public void TopAndBottomItemsNestHideReorderAndRemoveWithTheirBranch()
        {
            var browser = site.SignIn();
            string parent = Add(browser, "navigator", "父导航", "0", "顶部");
            string child = Add(browser, "navigator", "子导航", parent, "底部");
            string list = browser.Get("system/navigator.aspx");
            // The child appears inside the parent's tr_ row, indented with &nbsp;&nbsp;|--.
            Assert.Matches("open_menu\\(tr_" + parent + "\\);'>父导航</a>.*<tr id='tr_" + parent + "'[^>]*><td><table.*&nbsp;&nbsp;\\|--<a href='navigator_edit.aspx\\?cid=" + child + "&lan=cn'>子导航</a>", list);

            // action=yess changes the child's state, so the list then offers the reverse link,
            // action=noo, with the no.gif icon.
            browser.Get("system/navigator.aspx?action=yess&cid=" + child);
            Assert.Contains("action=noo&amp;cid=" + child + "'><img src='../images/no.gif'", browser.Get("system/navigator.aspx"));

            // chk carries both ids comma-joined, as a browser posts ticked boxes, with new order
            // values 8 and 7.
            Assert.Contains("更新成功", browser.Submit("system/navigator.aspx", "ImageButton1", new() { ["chk"] = parent + "," + child, ["order_" + parent] = "8", ["order_" + child] = "7" }));
            list = browser.Get("system/navigator.aspx");
            Assert.Contains("name='order_" + parent + "' size='3' value='8'", list);
            Assert.Contains("name='order_" + child + "' size='3' value='7'", list);

            // Moving the child to the top level leaves the parent with no children, so its
            // open_menu link goes; the child is then moved back.
            browser.Submit("system/navigator_edit.aspx?cid=" + child, "ImageButton1", new() { ["typeid"] = "0" });
            Assert.DoesNotContain("open_menu(tr_" + parent + ")", browser.Get("system/navigator.aspx"));
            browser.Submit("system/navigator_edit.aspx?cid=" + child, "ImageButton1", new() { ["typeid"] = parent });

            // Deleting the parent also removes the child: its edit page no longer shows the name.
            browser.Get("system/navigator.aspx?action=del&cid=" + parent);
            Assert.DoesNotContain("父导航", browser.Get("system/navigator.aspx"));
            Assert.DoesNotContain("子导航", browser.Get("system/navigator_edit.aspx?cid=" + child));
        }

        [Fact]
        public void OtherItemsShowOnlyInTheirOwnListAndEditChangesTheName()
        {
            var browser = site.SignIn();
            string id = Add(browser, "navigatora", "其它导航", "0", "顶部");
            // An item added on navigatora does not appear in the navigator list.
            Assert.DoesNotContain("其它导航", browser.Get("system/navigator.aspx"));
            // Only classname is overridden; Submit posts every other field as the page already
            // shows it.
            Assert.Contains("栏目修改成功", browser.Submit("system/navigatora_edit.aspx?cid=" + id, "ImageButton1", new() { ["classname"] = "改名导航" }));
            string list = browser.Get("system/navigatora.aspx");
            Assert.Contains("cid=" + id + "&lan=cn'>改名导航<", list);
            Assert.DoesNotContain("其它导航", list);
        }

        [Fact]
        public void MovingOrRemovingAnItemLeavesNoEmptyBranch()
        {
            var browser = site.SignIn();
            string first = Add(browser, "navigatora", "甲导航", "0", "其它");
            string second = Add(browser, "navigatora", "乙导航", "0", "其它");
            string child = Add(browser, "navigatora", "丙导航", first, "其它");
            // first has a child, so it gets an open_menu link; moving the child across must drop
            // first's link and add second's.
            Assert.Contains("open_menu(tr_" + first + ")", browser.Get("system/navigatora.aspx"));
            browser.Submit("system/navigatora_edit.aspx?cid=" + child, "ImageButton1", new() { ["typeid"] = second });
            string list = browser.Get("system/navigatora.aspx");
            Assert.DoesNotContain("open_menu(tr_" + first + ")", list);
            Assert.Contains("open_menu(tr_" + second + ")", list);

            browser.Submit("system/navigatora_edit.aspx?cid=" + child, "ImageButton1", new() { ["typeid"] = "0" });
            Assert.DoesNotContain("open_menu(tr_" + second + ")", browser.Get("system/navigatora.aspx"));
            browser.Submit("system/navigatora_edit.aspx?cid=" + child, "ImageButton1", new() { ["typeid"] = first });
            // Removing the last child also removes first's link.
            browser.Get("system/navigatora.aspx?action=del&cid=" + child);
            Assert.DoesNotContain("open_menu(tr_" + first + ")", browser.Get("system/navigatora.aspx"));
        }
    }
}
