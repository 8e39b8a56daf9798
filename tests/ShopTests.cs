using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace E_Commerce.Tests
{
    public class ShopTests
    {
        [Fact]
        public void HomeListsEnabledProductsWithBothMenus()
        {
            string html = new Browser().Get("index.aspx").Html;
            Assert.Contains("href=\"WebForm1.aspx?id=1\"", html);
            Assert.Contains("MacBook", html);
            Assert.DoesNotContain("Galaxy Book", html);
            Assert.Contains("href=\"Page_Danhmuc.aspx?id=2\">Laptop</a>", html);
            Assert.Contains("href=\"WebForm3.aspx?id=2\">Apple</a>", html);
        }

        [Fact]
        public void LoginGreetsMemberAndLogoutShowsTheLoginBoxAgain()
        {
            var browser = new Browser().Login("member", "member");
            Assert.Equal("Xin chao member", browser.Text("lbUsername"));
            Assert.DoesNotContain("btDangnhap", browser.Html);
            Assert.Contains("Thongtin_Taikhoan.aspx", browser.Html);
            browser.Click("btDangxuat");
            Assert.Equal("Username:", browser.Text("lbUsername"));
            Assert.Contains("btDangnhap", browser.Html);
            Assert.DoesNotContain("btDangxuat", browser.Html);
        }

        [Theory]
        [InlineData("member", "wrong")]
        [InlineData("locked", "locked")]
        public void LoginRefusesWrongPasswordAndLockedMember(string username, string password)
        {
            var browser = new Browser().Login(username, password);
            Assert.Equal("Không có tài khoản, tài khoản nhập sai!", browser.Text("lbThongbao"));
            Assert.Equal("Username:", browser.Text("lbUsername"));
        }

        [Fact]
        public void LoginSendsAdminToAdminHome()
        {
            Assert.Equal("admin.aspx", new Browser().Login("admin", "admin").Page);
        }

        [Fact]
        public void CartButtonOnHomePutsProductInTheSessionsCart()
        {
            var browser = new Browser().Login("member", "member").Get("index.aspx");
            browser.Click(Cart(browser, 2));
            Assert.Equal("Page_Giohang.aspx", browser.Page);
            Assert.Contains("iPhone", browser.Html);
        }

        // The name of the "cart" button in the product list's item that shows masanpham.
        public static string Cart(Browser browser, int masanpham)
        {
            return System.Text.RegularExpressions.Regex.Match(browser.Html, "dlShowSanPham_(ctl\\d+)_lbl_masp_\\d+\">" + masanpham + "<").Groups[1].Value + "$btCart";
        }
    }
}
