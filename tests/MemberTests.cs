/*
 * Exercises registration, the account details page and the email and password change page through
 * Browser sessions, checking labels on the page returned and rows in thanhvien. Register loads the
 * form, fills every field with one valid set including the captcha read from that same page,
 * appends the test's changes and clicks btOK. The refusal cases compare the thanhvien count before
 * and after, so a refused registration must store nothing. The tests add newbie and change the
 * seeded mover row, so they expect those rows as first seeded.
 */
using Xunit;

namespace E_Commerce.Tests
{
    public class MemberTests
    {
        /// <summary>
        /// The tests expect a field named again in changes to take the place of its default; for
        /// example, "txtEmail2" with "" gives an empty repeat.
        /// </summary>
        private static Browser Register(params string[] changes)
        {
            var browser = new Browser().Get("Page_Dangky.aspx");
            // Entries alternate field name and value; the username field is the only one given
            // with its ContentPlaceHolder1$ prefix.
            var fields = new System.Collections.Generic.List<string> { "txtHoten", "Trần Thị B", "txtCMND", "100000009", "txtSodt", "0900000009",
                "ContentPlaceHolder1$txtUsername", "newbie", "txtPassword1", "secret", "txtPassword2", "secret", "txtEmail", "newbie@shop.vn",
                "txtEmail2", "newbie@shop.vn", "txtMakt", browser.Captcha() };
            fields.AddRange(changes);
            // The click must go through the same Browser whose page supplied the captcha value.
            return browser.Click("btOK", fields.ToArray());
        }

        [Fact]
        public void RegisteredMemberCanLogIn()
        {
            // Drop_tp set to Huế is expected to land in diachi.
            var browser = Register("Drop_tp", "Huế");
            Assert.Equal("Đăng ký thành công", browser.Text("ContentPlaceHolder1_lbThongbao"));
            // ngaysinh is expected as 1/1/2011 though Register fills no date field, and capbac as
            // 1.
            Assert.Equal("Trần Thị B|1/1/2011|Huế|1", Browser.Sql("select hoten, ngaysinh, diachi, capbac from thanhvien where username = 'newbie';"));
            Assert.Equal("Xin chao newbie", new Browser().Login("newbie", "secret").Text("lbUsername"));
        }

        [Theory]
        [InlineData("ContentPlaceHolder1_lbThongbao", "Chưa nhập đủ thông tin", "txtEmail2", "")]
        [InlineData("ContentPlaceHolder1_lbThongbao", "Sai Password", "txtPassword2", "other")]
        [InlineData("ContentPlaceHolder1_lbThongbao", "Sai Email", "txtEmail2", "other@shop.vn")]
        [InlineData("lbcheckuser", "Username nay da duoc dang ky", "ContentPlaceHolder1$txtUsername", "member")]
        [InlineData("lbcheckemail", "Email nay da duoc dang ky", "txtEmail", "member@shop.vn", "txtEmail2", "member@shop.vn")]
        [InlineData("ContentPlaceHolder1_lbThongbao", "Nhập mã sai", "txtMakt", "999999")]
        public void RegistrationRefusesAndStoresNothing(string label, string message, params string[] changes)
        {
            string members = Browser.Sql("select count(*) from thanhvien;");
            var browser = Register(changes);
            Assert.Equal(message, browser.Text(label));
            // The count is compared as text, so any added row fails the test.
            Assert.Equal(members, Browser.Sql("select count(*) from thanhvien;"));
        }

        [Theory]
        [InlineData("btKiemtra", "ContentPlaceHolder1$txtUsername", "member", "lbcheckuser", "Username nay da duoc dang ky")]
        [InlineData("btKiemtra", "ContentPlaceHolder1$txtUsername", "free", "lbcheckuser", "Username hợp lệ")]
        [InlineData("btcheckemail", "txtEmail", "member@shop.vn", "lbcheckemail", "Email nay da duoc dang ky")]
        [InlineData("btcheckemail", "txtEmail", "free@shop.vn", "lbcheckemail", "Email hợp lệ")]
        public void CheckButtonsAnswerForFreeAndTakenNames(string button, string field, string value, string label, string message)
        {
            // Each check button is clicked with just its own field filled and answers in its own
            // label, for both a taken and a free value.
            Assert.Equal(message, new Browser().Get("Page_Dangky.aspx").Click(button, field, value).Text(label));
        }

        [Fact]
        public void AccountDetailsShowTheMembersRowAndLeadToTheEditPage()
        {
            // The fields are expected to show the seeded row of member.
            var browser = new Browser().Login("member", "member").Get("Thongtin_Taikhoan.aspx");
            Assert.Equal("member@shop.vn", browser.Text("txtEmail"));
            Assert.Equal("Nguyễn Văn A", browser.Text("txtHoten"));
            Assert.Equal("2/3/1995", browser.Text("txtNgaysinh"));
            Assert.Equal("100000002", browser.Text("txtCMND"));
            // Button1 leads to suataikhoang.aspx, which is expected to show the same email.
            Assert.Equal("suataikhoang.aspx", browser.Click("ContentPlaceHolder1$Button1").Page);
            Assert.Equal("member@shop.vn", browser.Text("lbEmail"));
        }

        [Theory]
        [InlineData("Thongtin_Taikhoan.aspx")]
        [InlineData("suataikhoang.aspx")]
        public void AccountPagesSendAVisitorHome(string page)
        {
            // Without a login, both account pages are expected to send the visitor to index.aspx.
            Assert.Equal("index.aspx", new Browser().Get(page).Page);
        }

        [Fact]
        public void ChangeEmailRefusesTakenOrDifferingRepeatThenStores()
        {
            // Three clicks on one page in order: a taken address, then a repeat that differs, then
            // a matching pair; only the last should write the row.
            var browser = new Browser().Login("mover", "mover").Get("suataikhoang.aspx");
            browser.Click("btDoiEmail", "txtEmail1", "member@shop.vn", "txtEmail2", "member@shop.vn");
            Assert.Equal("Email nay da duoc dang ky", browser.Text("lbThongbaoemail"));
            browser.Click("btDoiEmail", "txtEmail1", "moved@shop.vn", "txtEmail2", "other@shop.vn");
            Assert.Equal("Nhap sai Email", browser.Text("lbThongbaoemail"));
            browser.Click("btDoiEmail", "txtEmail1", "moved@shop.vn", "txtEmail2", "moved@shop.vn");
            Assert.Equal("Thành công", browser.Text("lbThongbaoemail"));
            Assert.Equal("moved@shop.vn", Browser.Sql("select email from thanhvien where username = 'mover';"));
        }

        [Fact]
        public void ChangePasswordRefusesWrongOldOrDifferingRepeatThenStores()
        {
            var browser = new Browser().Login("mover", "mover").Get("suataikhoang.aspx");
            // A wrong old password and a differing repeat show the same message, so success is
            // shown only by logging in afterwards with the new password.
            browser.Click("btDoiPass", "txtPassword_cu", "wrong", "txtPassword_moi1", "moved", "txtPassword_moi2", "moved");
            Assert.Equal("Nhập sai password", browser.Text("lbThongbaoPass"));
            browser.Click("btDoiPass", "txtPassword_cu", "mover", "txtPassword_moi1", "moved", "txtPassword_moi2", "other");
            Assert.Equal("Nhập sai password", browser.Text("lbThongbaoPass"));
            browser.Click("btDoiPass", "txtPassword_cu", "mover", "txtPassword_moi1", "moved", "txtPassword_moi2", "moved");
            Assert.Equal("Thành công", browser.Text("lbThongbaoPass"));
            Assert.Equal("Xin chao mover", new Browser().Login("mover", "moved").Text("lbUsername"));
        }
    }
}
