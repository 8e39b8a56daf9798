using Xunit;

namespace E_Commerce.Tests
{
    public class AdminTests
    {
        [Theory]
        [InlineData("admin.aspx")]
        [InlineData("quanly_sp.aspx")]
        [InlineData("quanly_user.aspx")]
        [InlineData("quanly_NSX.aspx")]
        public void AdminPagesSendAMemberHome(string page)
        {
            // A separate Browser for each login keeps the two sessions apart: the member is
            // expected to land on index.aspx, the admin to stay on the page asked for.
            Assert.Equal("index.aspx", new Browser().Login("member", "member").Get(page).Page);
            Assert.Equal(page, new Browser().Login("admin", "admin").Get(page).Page);
        }

        [Fact]
        public void ProductEditIsStoredAndAddMakesABlankRow()
        {
            var browser = new Browser().Login("admin", "admin").Get("quanly_sp.aspx");
            // Row gives the index of the grid row showing "Nháp", and "Edit$" plus that index
            // opens it for editing before Update posts the new values.
            browser.PostBack("GridView1", "Edit$" + browser.Row("Nháp")).ClickLink("Update", "tensanpham", "Galaxy Tab", "giasanpham", "1500", "enable", "1");
            // Columns are expected joined by "|": name and price as typed, madanhmuc 2 and mansx 1
            // untouched by the edit, enable 1.
            Assert.Equal("Galaxy Tab|1500|2|1|1", Browser.Sql("select tensanpham, giasanpham, madanhmuc, mansx, enable from sanpham where masanpham = 5;"));
            // A logged-out visitor's home page is expected to list the edited product by its new
            // name.
            Assert.Contains("Galaxy Tab", new Browser().Get("index.aspx").Html);
            string products = Browser.Sql("select count(*) from sanpham;");
            browser.Click("btThemsp");
            // btThemsp must add exactly one row, counted before and after the click.
            Assert.Equal(int.Parse(products) + 1, int.Parse(Browser.Sql("select count(*) from sanpham;")));
            // The newest row by masanpham must have all six listed columns empty, which prints as
            // five separators and nothing else.
            Assert.Equal("|||||", Browser.Sql("select tensanpham, giasanpham, hinh, madanhmuc, mansx, enable from sanpham order by masanpham desc limit 1;"));
        }

        [Fact]
        public void MemberEditHashesThePasswordAndAddMakesARow()
        {
            var browser = new Browser().Login("admin", "admin").Get("quanly_user.aspx");
            // Only password and hoten are changed, and the row is found by the email it shows.
            browser.PostBack("GridView1", "Edit$" + browser.Row("edited@shop.vn")).ClickLink("Update", "password", "fresh", "hoten", "Đã sửa");
            // The stored password must equal Browser.Hash of the typed text, not the text itself.
            Assert.Equal("Đã sửa|" + Browser.Hash("fresh"), Browser.Sql("select hoten, password from thanhvien where username = 'edited';"));
            // Logging in with the new password proves the hash the grid wrote matches the one
            // login checks.
            Assert.Equal("Xin chao edited", new Browser().Login("edited", "fresh").Text("lbUsername"));
            string members = Browser.Sql("select count(*) from thanhvien;");
            browser.Click("btThemsp");
            Assert.Equal(int.Parse(members) + 1, int.Parse(Browser.Sql("select count(*) from thanhvien;")));
        }

        [Fact]
        public void ManufacturerAddThenRename()
        {
            // The manufacturer is added first, and max(mansx) is taken as the new row's key.
            var browser = new Browser().Login("admin", "admin").Get("quanly_NSX.aspx").Click("btThemsp");
            string mansx = Browser.Sql("select max(mansx) from nhasanxuat;");
            // The angle brackets make the key match only as a whole cell text, so mansx 3 does not
            // match a cell showing 13.
            browser.PostBack("GridView1", "Edit$" + browser.Row(">" + mansx + "<")).ClickLink("Update", "tennsx", "LG");
            Assert.Equal("quanly_NSX.aspx", browser.Page);
            // The renamed manufacturer must appear in the home page menu as a WebForm3.aspx link
            // keyed by mansx.
            Assert.Contains("href=\"WebForm3.aspx?id=" + mansx + "\">LG</a>", new Browser().Get("index.aspx").Html);
        }

        [Fact]
        public void InvoicesListEditAddAndDelete()
        {
            // buyer checks out product 3, so hoadon is expected to hold a single invoice with
            // mathanhvien 6 for the later lookups.
            var buyer = ShopTests.AddToCart(new Browser().Login("buyer", "buyer"), "index.aspx", 3);
            ShopTests.MakeInvoice(buyer.Get("HoaDon.aspx"), "btKetthuc");
            string mahoadon = Browser.Sql("select mahoadon from hoadon where mathanhvien = 6;");
            var browser = new Browser().Login("admin", "admin").Get("quanly_hoadon.aspx");
            // ngaygiao is compared as the exact text typed.
            browser.PostBack("GridView1", "Edit$" + browser.Row(mahoadon)).ClickLink("Update", "ngaygiao", "1/1/2027");
            Assert.Equal("1/1/2027", Browser.Sql("select ngaygiao from hoadon where mahoadon = '" + mahoadon + "';"));
            string invoices = Browser.Sql("select count(*) from hoadon;");
            // The add also goes through MakeInvoice so the new invoice gets its own key.
            ShopTests.MakeInvoice(browser, "btThemhd");
            Assert.Equal(int.Parse(invoices) + 1, int.Parse(Browser.Sql("select count(*) from hoadon;")));
            // The added invoice has no mathanhvien, and the highest rowid picks the one just
            // inserted.
            string blank = Browser.Sql("select mahoadon from hoadon where mathanhvien is null order by rowid desc limit 1;");
            var other = new Browser().Login("admin", "admin").Get("quanly_hoadon.aspx");
            // A fresh admin page is loaded so its row indexes include the blank invoice; both
            // counts must come out 0, so deleting an invoice also removes its chitiethoadon lines.
            other.PostBack("GridView1", "Delete$" + other.Row(mahoadon));
            Assert.Equal("0|0", Browser.Sql("select count(*), (select count(*) from chitiethoadon where mahoadon = '" + mahoadon + "') from hoadon where mahoadon = '" + mahoadon + "';"));
            // this admin's page still shows the deleted invoice: its rows keep their own keys
            browser.PostBack("GridView1", "Delete$" + browser.Row(blank));
            // The blank invoice must be gone after the delete from the earlier page.
            Assert.Equal("0", Browser.Sql("select count(*) from hoadon where mahoadon = '" + blank + "';"));
        }
    }
}
