/*
 * Covers the shop from a visitor's and a member's side through Browser sessions: listings, login,
 * search, product detail, cart and checkout. The assembly attribute turns off xUnit's parallel
 * runs for the whole test assembly, so tests that share the one database and change its rows run
 * one at a time. AddToCart, MakeInvoice and Cart are also called by the admin tests: AddToCart
 * loads a list page and clicks the cart button that Cart finds in its HTML, and MakeInvoice waits
 * before its click.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace E_Commerce.Tests
{
    public class ShopTests
    {
        [Fact]
        public void HomeListsEnabledProductsWithBothMenus()
        {
            // The home page must link product 1 and show MacBook but leave out Galaxy Book, and
            // must carry both the category and the manufacturer menu.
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
            // Once logged in, the login button must be gone and the account link shown; logout
            // must reverse both.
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
            // Both cases must give the same message and leave the caption that shows no one is
            // logged in.
            var browser = new Browser().Login(username, password);
            Assert.Equal("Không có tài khoản, tài khoản nhập sai!", browser.Text("lbThongbao"));
            Assert.Equal("Username:", browser.Text("lbUsername"));
        }

        [Fact]
        public void LoginSendsAdminToAdminHome()
        {
            Assert.Equal("admin.aspx", new Browser().Login("admin", "admin").Page);
        }

        [Theory]
        [InlineData("Page_Danhmuc.aspx?id=1", "iPhone", "MacBook")]
        [InlineData("WebForm3.aspx?id=2", "MacBook", "Galaxy S")]
        public void CategoryAndManufacturerListJustTheirProducts(string page, string listed, string other)
        {
            // Each list page must show its own product and leave out one of another category or
            // maker.
            string html = new Browser().Get(page).Html;
            Assert.Contains(listed, html);
            Assert.DoesNotContain(other, html);
        }

        [Fact]
        public void SearchFindsByPartOfTheName()
        {
            // "alax" is a middle part of "Galaxy S", so the search must match inside names and not
            // just at their start.
            var browser = new Browser().Get("index.aspx").Click("Button1", "TextBox1", "alax");
            Assert.Equal("Ketquatimkiem.aspx", browser.Page);
            Assert.Contains("Galaxy S", browser.Html);
            Assert.DoesNotContain("iPhone", browser.Html);
        }

        [Fact]
        public void DetailShowsNamePriceManufacturerAndDetails()
        {
            var browser = new Browser().Get("WebForm1.aspx?id=1");
            Assert.Equal("Galaxy S", browser.Text("lbTenSP"));
            Assert.Equal("1000", browser.Text("lbGiatien"));
            Assert.Equal("Samsung", browser.Text("lbNhasx"));
            Assert.Equal("6.1 inch", browser.Text("lb1"));
            Assert.Equal("12 tháng", browser.Text("lb14"));
        }

        [Fact]
        public void CartAddsUpProductsFromEveryList()
        {
            // Product 1 is added from the category page, product 2 from the maker page and the
            // home page, then product 1 again from search results.
            var browser = AddToCart(new Browser().Login("member", "member"), "Page_Danhmuc.aspx?id=1", 1);
            AddToCart(AddToCart(browser, "WebForm3.aspx?id=2", 2), "index.aspx", 2);
            browser.Click("Button1", "TextBox1", "Galaxy S").Click(Cart(browser, 1));
            Assert.Equal("Page_Giohang.aspx", browser.Page);
            // Four items, with product 1 at 1000 each, means 6000 VNĐ needs product 2 at 2000
            // each: 2×1000 + 2×2000.
            Assert.Equal("4", browser.Text("tongsoluong"));
            Assert.Equal("6000 VNĐ", browser.Text("tonggiatien"));
            Assert.Equal("0", browser.Row("Galaxy S"));
            Assert.Equal("1", browser.Row("iPhone"));
        }

        // Each visitor's cart is their own, even when another opened the same list before they added.
        [Theory]
        [InlineData("WebForm3.aspx?id=1")]
        [InlineData("Ketquatimkiem.aspx?id=Galaxy")]
        public void CartFromAListHoldsOnlyThisVisitorsProducts(string page)
        {
            // Both sessions, logged in as the same member, load the list before either adds, so
            // the second cart must hold only its own single item.
            var first = new Browser().Login("member", "member").Get(page);
            var second = new Browser().Login("member", "member").Get(page);
            first.Click(Cart(first, 1));
            second.Click(Cart(second, 1));
            Assert.Equal("1", second.Text("tongsoluong"));
        }

        [Fact]
        public void CartChangesQuantityAndRemovesTheLineAtZero()
        {
            var browser = AddToCart(AddToCart(new Browser().Login("member", "member"), "index.aspx", 1), "index.aspx", 2);
            // Edit$0 is product 1; setting 3 gives 3 + 1 = 4 items and 3×1000 + 2000 = 5000 VNĐ.
            browser.PostBack("GridView1", "Edit$0").ClickLink("Update", "soluongsp", "3");
            Assert.Equal("4", browser.Text("tongsoluong"));
            Assert.Equal("5000 VNĐ", browser.Text("tonggiatien"));
            // A quantity of 0 must drop the line, leaving only product 2's single item.
            browser.PostBack("GridView1", "Edit$0").ClickLink("Update", "soluongsp", "0");
            Assert.Equal("1", browser.Text("tongsoluong"));
            Assert.DoesNotContain("Galaxy S", browser.Html);
        }

        [Fact]
        public void CartDeletesALineEmptiesAndGoesHome()
        {
            var browser = AddToCart(AddToCart(new Browser().Login("member", "member"), "index.aspx", 1), "index.aspx", 2);
            // A second session for the same member holds product 3, to show that a delete in one
            // cart leaves the other alone.
            var other = AddToCart(new Browser().Login("member", "member"), "index.aspx", 3);
            browser.PostBack("GridView1", "Delete$0");
            Assert.Equal("2000 VNĐ", browser.Text("tonggiatien"));
            Assert.Equal("1", other.Get("Page_Giohang.aspx").Text("tongsoluong"));
            // Button2 is expected to return home, and Button3 on the cart page to leave it empty.
            Assert.Equal("index.aspx", browser.Click("Button2").Page);
            browser.Get("Page_Giohang.aspx").Click("Button3");
            Assert.Equal("Giỏ hàng hiện tại không có hàng", browser.Text("lbThongbao"));
        }

        [Fact]
        public void CartAndCheckoutSendAVisitorHome()
        {
            // A visitor who is not logged in is sent home both when adding to the cart and when
            // opening checkout.
            var browser = AddToCart(new Browser(), "index.aspx", 1);
            Assert.Equal("index.aspx", browser.Page);
            Assert.Equal("index.aspx", browser.Get("HoaDon.aspx").Page);
        }

        [Fact]
        public void CheckoutWritesTheInvoiceAndEmptiesTheCart()
        {
            var browser = AddToCart(AddToCart(new Browser().Login("member", "member"), "index.aspx", 1), "index.aspx", 1);
            // The cart now holds product 1 twice and product 2 once before checkout is opened.
            AddToCart(browser, "index.aspx", 2).Click("ContentPlaceHolder1$Button1");
            Assert.Equal("HoaDon.aspx", browser.Page);
            Assert.Equal("Nguyễn Văn A", browser.Text("lbHoten"));
            MakeInvoice(browser, "btKetthuc");
            Assert.Equal("Giao dịch thành công", browser.Text("lbKetthucgiaodich"));
            // Rows are expected as lines joined by "\n": member 2's invoice with product 1
            // quantity 2 and product 2 quantity 1, ordered by masanpham.
            Assert.Equal("2|1|2\n2|2|1", Browser.Sql("select h.mathanhvien, c.masanpham, c.soluong from hoadon h join chitiethoadon c on c.mahoadon = h.mahoadon where h.mathanhvien = 2 order by c.masanpham;"));
            Assert.Equal("Giỏ hàng hiện tại không có hàng", browser.Get("Page_Giohang.aspx").Text("lbThongbao"));
        }

        /// <summary>
        /// Returns the same Browser, so calls can be nested to build up one cart.
        /// </summary>
        public static Browser AddToCart(Browser browser, string page, int masanpham)
        {
            browser.Get(page);
            return browser.Click(Cart(browser, masanpham));
        }

        // WebForm7 and WebForm11 key an invoice by the second it is made: one a second.
        public static Browser MakeInvoice(Browser browser, string button)
        {
            System.Threading.Thread.Sleep(1000);
            return browser.Click(button);
        }

        // The name of the "cart" button in the product list's item that shows masanpham.
        public static string Cart(Browser browser, int masanpham)
        {
            // Item names look like dlShowSanPham_ctlNN; the match needs the lbl_masp label text to
            // be exactly masanpham, so 3 matches ">3<" but not ">13<". With no match the group is
            // empty and the result is just "$btCart".
            return System.Text.RegularExpressions.Regex.Match(browser.Html, "dlShowSanPham_(ctl\\d+)_lbl_masp_\\d+\">" + masanpham + "<").Groups[1].Value + "$btCart";
        }
    }
}
