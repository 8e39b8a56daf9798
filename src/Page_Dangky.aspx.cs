/*
 * Runs the member registration form. Page_Load sends a visitor who already has user_login in the
 * session to index.aspx, opens the shared connection and fills the year list, and Page_Unload
 * closes that connection. The two check buttons run checkuser or checkemail on their own, and each
 * writes its verdict to a label. btOK_Click collects the fields, hashes the password and inserts a
 * thanhvien row only when checkall returns 0, which means the required-field, matching, uniqueness
 * and captcha checks all passed. Every query reuses conn, so it must run after Page_Load has
 * opened it in the same request.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Web.Security;
using System.Web.UI.WebControls;

namespace E_Commerce
{
    public class WebForm4 : System.Web.UI.Page
    {
        // Lay chuoi ket noi data
        private string connectionString = ConfigurationManager.ConnectionStrings["mywebsite"].ConnectionString;
        //khai bao mot object cua SqlConnection de ket noi data
        private SqlConnection conn = new SqlConnection();
        //khai bao cac control server cho trang web

        protected TextBox txtHoten;        
        protected DropDownList Drop_ngay;
        protected DropDownList Drop_thang;
        protected DropDownList Drop_nam;
        protected DropDownList Drop_tp;
        protected TextBox txtCMND;
        protected TextBox txtSodt;
        protected TextBox txtUsername;
        protected Label lbcheckuser;
        protected Button btKiemtra;
        protected TextBox txtPassword1;
        protected TextBox txtPassword2;
        protected TextBox txtEmail;
        protected Label lbcheckemail;
        protected Button btcheckemail;
        protected TextBox txtEmail2;        
        protected TextBox txtMakt;
        protected Button btOK;
        protected Button btCancer;
        protected Label lbThongbao;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect(string) ends the response by throwing ThreadAbortException, so a
            // logged-in visitor never reaches conn.Open below.
            checkuserlogin(); 
            conn.ConnectionString = connectionString;
            conn.Open();
            // Adds the years 2011 down to 1901 inclusive, newest first, 111 entries in all, with
            // the same text and value.
            for(int i=2011; i>1900; i--)
            {
                Drop_nam.Items.Add(new ListItem(i.ToString(),i.ToString()));
            }
        }
        protected void Page_Unload(object sender, EventArgs e)
        {
            conn.Close();
        }
        //Ham chuyen trang khi user đa dang nhap
        private void checkuserlogin()
        {
            if(Session["user_login"]!=null)
            {
                Response.Redirect("index.aspx");
            }
        }
        //Ham Hash Password
        private string mahoa()
        {
            // Hashes the first password box with SHA1 into a hex string; Site2 hashes the login
            // password the same way, so the two must keep the same algorithm for a registered user
            // to log in.
            return FormsAuthentication.HashPasswordForStoringInConfigFile(txtPassword1.Text, "SHA1");
        }
        // Ham kiem tra username
        private int checkuser()
        {
            // Returns 1 when any thanhvien row has this exact username and 0 otherwise, and always
            // sets lbcheckuser. An empty box is still queried, as an empty string.
            SqlCommand cmd = new SqlCommand("select * from thanhvien where(username=@username)",conn);
            cmd.Parameters.AddWithValue("@username",txtUsername.Text);
            SqlDataAdapter da= new SqlDataAdapter();
            da.SelectCommand=cmd;
            DataTable dt = new DataTable();
            da.Fill(dt);
            if(dt.Rows.Count>0)
            {
                lbcheckuser.Text="Username nay da duoc dang ky";
                return 1;
            }
            else
            {
                lbcheckuser.Text="Username hợp lệ";
                return 0;
            }
        }
         // Ham kiem tra email
        private int checkemail()
        {
            // Same pattern as checkuser, on the email column: 1 if taken, 0 if free, and
            // lbcheckemail is set either way.
            SqlCommand cmd = new SqlCommand("select * from thanhvien where(email=@email)",conn);
            cmd.Parameters.AddWithValue("@email",txtEmail.Text);
            SqlDataAdapter da= new SqlDataAdapter();
            da.SelectCommand=cmd;
            DataTable dt = new DataTable();
            da.Fill(dt);
            if(dt.Rows.Count>0)
            {
                lbcheckemail.Text="Email nay da duoc dang ky";
                return 1;
            }
            else
            {
                lbcheckemail.Text="Email hợp lệ";
                return 0;
            }
            
        }

        protected void btOK_Click(object sender, EventArgs e)
        {
            string username =txtUsername.Text;
            string password =mahoa();
            string email=txtEmail.Text;
            string hoten=txtHoten.Text;
            // Joins day, month and year with slashes and stores the result as text, e.g. "5", "3"
            // and "1990" give "5/3/1990".
            string ngaysinh=Drop_ngay.SelectedValue+"/"+Drop_thang.SelectedValue+"/"+Drop_nam.SelectedValue;
            string diachi=Drop_tp.SelectedValue;
            string sdt=txtSodt.Text;
            string cmnd=txtCMND.Text;
            // The values above are read and the password hashed before validation, but nothing is
            // written unless checkall returns 0.
            if(checkall()==0)
            {
                // The insert gives no column names, so the nine values must follow the table's
                // column order. New members get capbac "1", and Site2's login rejects only capbac
                // '0'.
                SqlCommand cmd = new SqlCommand("insert into thanhvien values (@username,@password,@email,@hoten,@ngaysinh,@diachi,@sodienthoai,@cmnd,@capbac)",conn);
                cmd.Parameters.AddWithValue("@username",username);
                cmd.Parameters.AddWithValue("@password",password);
                cmd.Parameters.AddWithValue("@email",email);
                cmd.Parameters.AddWithValue("@hoten",hoten);
                cmd.Parameters.AddWithValue("@ngaysinh",ngaysinh);
                cmd.Parameters.AddWithValue("@diachi",diachi);
                cmd.Parameters.AddWithValue("@sodienthoai",sdt);
                cmd.Parameters.AddWithValue("@cmnd",cmnd);
                cmd.Parameters.AddWithValue("@capbac","1");
                cmd.ExecuteNonQuery();
                lbThongbao.Text="Đăng ký thành công";
            }
        }
        //ham kiem tra cac db trên form
        private int checkall()
        {
            // Clears all three message labels so text from an earlier postback does not stay on
            // screen.
            lbThongbao.Text=lbcheckemail.Text = lbcheckuser.Text = "";
            // Only the login-related boxes are required; name, ID number and phone may be empty.
            if(txtUsername.Text==""|| txtPassword1.Text==""||txtPassword2.Text==""||txtEmail.Text==""||txtEmail2.Text==""||txtMakt.Text=="")
            {
                lbThongbao.Text="Chưa nhập đủ thông tin";
                return 1;
            }
            if(txtPassword1.Text!=txtPassword2.Text)
            {
                lbThongbao.Text="Sai Password";
                return 1;
            }
            if(txtEmail.Text!=txtEmail2.Text)
            {
                lbThongbao.Text="Sai Email";
                return 1;
            }
            // Both checks run, so both labels get a message. A sum above 0 means at least one of
            // them is already taken. The captcha is checked only when both are free.
            if(checkemail()+checkuser() > 0)
            {
                return 1;
            }
            else
            {
                // checkCaptcha uses the opposite convention (1 means success), so its 0 is turned
                // into failure here.
                if(checkCaptcha()==0) return 1;
            }
            return 0;
        }

        protected void btKiemtra_Click(object sender, EventArgs e)
        {
            checkuser();
        }

        protected void btcheckemail_Click(object sender, EventArgs e)
        {
            checkemail();
        }

        private int checkCaptcha()
        {
            // An exact, case-sensitive string match against the session value; a missing session
            // value counts as a wrong code.
            if (Session["randomStr"] != null && Session["randomStr"].ToString() == txtMakt.Text)
            {
                return 1;
            }
            else
            {
                lbThongbao.Text = "Nhập mã sai";
                return 0;
            }
        }
    }
}
