/*
 * A master page with a login box, category and maker lists, and a search box. On the first GET it
 * switches the box to the logged-in view if user_login is in the session, then binds danhmuc and
 * nhasanxuat. Logging in hashes the typed password, looks for a matching thanhvien row whose
 * capbac is not '0', stores the username, and sends a user whose tenth column is "3" to admin.aspx
 * as admin. Logging out clears both session keys and restores the box. Search redirects to
 * Ketquatimkiem.aspx with the encoded term.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Web.UI;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace E_Commerce
{
    public class Site2 : System.Web.UI.MasterPage
    {
        protected HtmlHead Head1;
        protected HtmlForm Form1;
        protected TextBox TextBox1;
        protected Button Button1;
        protected DataList dlNhaSX;
        protected DataList dlDanhMuc;
        protected ContentPlaceHolder ContentPlaceHolder1;
        protected Label lbUsername;
        protected TextBox txtUsername;
        protected Label lbPassword;
        protected TextBox txtPassword;
        protected Label lbThongbao;
        protected HyperLink hlMyacc;
        protected HyperLink hlDK;
        protected Button btDangnhap;
        protected Button btDangxuat;

        private string connectionString = ConfigurationManager.ConnectionStrings["mywebsite"].ConnectionString;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on the first request only; on postbacks the login and logout handlers change
            // the controls themselves.
            if (!Page.IsPostBack)
            {
                CheckUserLogin();
                LoadDanhMuc();
                LoadNSX();
            }
        }

        /// <summary>
        /// Must match the hashing used at registration, or stored passwords never compare equal.
        /// </summary>
        private string mahoa()
        {
            return FormsAuthentication.HashPasswordForStoringInConfigFile(txtPassword.Text, "SHA1");
        }

        private void CheckUserLogin()
        {
            if (Session["user_login"] != null)
            {
                dadangnhap();
            }
        }

        /// <summary>
        /// Hides the login inputs and shows logout and the account link. Session["user_login"] must
        /// be set first, or ToString below throws.
        /// </summary>
        private void dadangnhap()
        {
            lbThongbao.Visible = false;
            txtPassword.Visible = false;
            txtUsername.Visible = false;
            lbPassword.Visible = false;
            hlDK.Visible = false;
            btDangnhap.Visible = false;
            btDangxuat.Visible = true;
            lbUsername.Text = "Xin chao " + Session["user_login"].ToString();
            hlMyacc.Visible = true;
        }

        protected void btDangnhap_Click(object sender, EventArgs e)
        {
            string username = txtUsername.Text;
            string password = mahoa();
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = connectionString;
            conn.Open();
            // Both username and hash must match, and rows with capbac '0' are excluded, so such
            // accounts cannot log in.
            SqlCommand cmd = new SqlCommand("select * from thanhvien where username=@Username and password=@Password and capbac!='0'", conn);
            cmd.Parameters.AddWithValue("@Username", username);
            cmd.Parameters.AddWithValue("@Password", password);
            cmd.ExecuteNonQuery();
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            DataTable dt = new DataTable();
            da.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                // Set before the admin test, so an admin is also logged in as a user.
                Session["user_login"] = username;
                // Reads the tenth column of the first match by position, so this depends on the
                // table's column order. Only the value "3" grants admin.
                if (dt.Rows[0][9].ToString() == "3")
                {
                    Session["user_level"] = "admin";
                    // The redirect ends the request, so the lines after it do not run for an
                    // admin.
                    Response.Redirect("admin.aspx");
                }
                dadangnhap();
            }
            else
            {
                // The same message for an unknown user, a wrong password or a capbac '0' account.
                lbThongbao.Text = "Không có tài khoản, tài khoản nhập sai!";
            }
            conn.Close();
        }

        /// <summary>
        /// Opens its own connection and binds every category row to dlDanhMuc.
        /// </summary>
        private void LoadDanhMuc()
        {
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = connectionString;
            conn.Open();
            SqlCommand cmd = new SqlCommand("select * from danhmuc", conn);
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            da.Fill(dt);
            dlDanhMuc.DataSource = dt;
            dlDanhMuc.DataBind();
            conn.Close();
        }

        /// <summary>
        /// Same as LoadDanhMuc, for the nhasanxuat table and dlNhaSX.
        /// </summary>
        private void LoadNSX()
        {
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = connectionString;
            conn.Open();
            SqlCommand cmd = new SqlCommand("select * from nhasanxuat", conn);
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            da.Fill(dt);
            dlNhaSX.DataSource = dt;
            dlNhaSX.DataBind();
            conn.Close();
        }

        /// <summary>
        /// Reverses dadangnhap and puts the original label text back.
        /// </summary>
        private void dadanxuat()
        {
            lbThongbao.Visible = true;
            txtPassword.Visible = true;
            txtUsername.Visible = true;
            lbPassword.Visible = true;
            hlDK.Visible = true;
            btDangnhap.Visible = true;
            btDangxuat.Visible = false;
            lbUsername.Text = "Username:";
            hlMyacc.Visible = false;
        }

        protected void btTimkiem_Click(object sender, EventArgs e)
        {
        }

        protected void btDangxuat_Click1(object sender, EventArgs e)
        {
            // Only the login keys are cleared; other session entries such as the cart are left as
            // they are.
            Session["user_login"] = null;
            Session["user_level"] = null;
            dadanxuat();
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            string s = TextBox1.Text;
            // UrlEncode keeps spaces and symbols in the term intact, e.g. "tivi lg" becomes
            // "tivi+lg".
            Response.Redirect("Ketquatimkiem.aspx?id=" + Server.UrlEncode(s));
        }

        protected void Button1_Click1(object sender, EventArgs e)
        {
            string s = TextBox1.Text;
            // The same redirect as Button1_Click; either handler can be wired to the button.
            Response.Redirect("Ketquatimkiem.aspx?id=" + Server.UrlEncode(s));
        }
    }
}
