/*
 * Account settings for the logged-in member: shows the current email and handles separate
 * email-change and password-change forms. Page_Load redirects visitors without
 * Session["user_login"]; otherwise it reloads the email label on every request. Each button
 * handler calls its check method first (checkemail or checkPassword). The check writes any message
 * to its own label and returns 1 to allow the update or 0 to stop it. mahoa turns passwords into
 * SHA1 hashes for both comparison and storage.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;
using System.Web.Security;

namespace E_Commerce
{
    public partial class suataikhoang : System.Web.UI.Page
    {
        String connectionString = ConfigurationManager.ConnectionStrings["mywebsite"].ConnectionString;
        protected void Page_Load(object sender, EventArgs e)
        {
            checkuserlogin();
            SqlConnection con = new SqlConnection();
            con.ConnectionString = connectionString;
            con.Open();
            String username = Session["user_login"].ToString();
            SqlCommand cmd = new SqlCommand("select email from thanhvien where username=@Username", con);
            cmd.Parameters.AddWithValue("@Username", username);
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            DataTable dt = new DataTable();
            da.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                // With no matching row the label keeps its markup text.
                lbEmail.Text = dt.Rows[0][0].ToString();
            }
            con.Close();
        }
        void checkuserlogin()
        {
            if (Session["user_login"] == null)
            {
                Response.Redirect("index.aspx");
            }
        }
        /// <summary>
        /// Returns 0 if the new email already belongs to any member, the current one included, or
        /// if the two entry boxes differ. Otherwise it returns 1.
        /// </summary>
        int checkemail()
        {
            SqlConnection con = new SqlConnection();
            con.ConnectionString = connectionString;
            con.Open();
            SqlCommand cmd = new SqlCommand("select * from thanhvien where(email=@email)", con);
            cmd.Parameters.AddWithValue("@email", txtEmail1.Text);
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            DataTable dt = new DataTable();
            da.Fill(dt);
            con.Close();
            // The existence check runs before the match check, so an email that is already taken
            // shows that message even when the boxes differ.
            if (dt.Rows.Count > 0)
            {
                lbThongbaoemail.Text = "Email nay da duoc dang ky";
                return 0;
            }
            else
            {
                if (txtEmail1.Text != txtEmail2.Text)
                {
                    lbThongbaoemail.Text = "Nhap sai Email";
                    return 0;
                }
                else return 1;

            }
        }
        protected void btDoiEmail_Click(object sender, EventArgs e)
        {
            if (checkemail() == 1)
            {
                SqlConnection con = new SqlConnection();
                con.ConnectionString = connectionString;
                con.Open();
                String username = Session["user_login"].ToString();
                // Only the row for the session username is changed.
                SqlCommand cmd = new SqlCommand("update thanhvien set email=@email where username=@Username", con);
                cmd.Parameters.AddWithValue("@Username", username);
                cmd.Parameters.AddWithValue("@email", txtEmail1.Text);
                cmd.ExecuteNonQuery();
                con.Close();
                lbThongbaoemail.Text = "Thành công";
            }
        }

        String mahoa(String s)
        {
            // With "SHA1" this returns the hash as 40 uppercase hex characters. The stored
            // password values are compared as that text.
            return FormsAuthentication.HashPasswordForStoringInConfigFile(s, "SHA1");
        }
        /// <summary>
        /// Returns 1 only when the hash of the old password matches this user's stored value and
        /// both new-password boxes agree. Both failures show the same message.
        /// </summary>
        int checkPassword()
        {
            SqlConnection con = new SqlConnection();
            con.ConnectionString = connectionString;
            con.Open();
            // Username and hashed password are matched together, so a wrong old password returns
            // no rows.
            SqlCommand cmd = new SqlCommand("select * from thanhvien where(username=@username and password=@password)", con);
            cmd.Parameters.AddWithValue("@password", mahoa(txtPassword_cu.Text));
            cmd.Parameters.AddWithValue("@username", Session["user_login"].ToString());
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            DataTable dt = new DataTable();
            da.Fill(dt);
            con.Close();
            if (dt.Rows.Count > 0)
            {
                if (txtPassword_moi1.Text != txtPassword_moi2.Text)
                {
                    lbThongbaoPass.Text = "Nhập sai password";
                    return 0;
                }
                else return 1;

            }
            else
            {
                lbThongbaoPass.Text = "Nhập sai password";
                return 0;
            }
        }
        protected void btDoiPass_Click(object sender, EventArgs e)
        {
            if (checkPassword() == 1)
            {
                SqlConnection con = new SqlConnection();
                con.ConnectionString = connectionString;
                con.Open();
                String username = Session["user_login"].ToString();
                // The new password is hashed the same way as in checkPassword, so the next check
                // compares hash with hash.
                String pass = mahoa(txtPassword_moi1.Text);
                SqlCommand cmd = new SqlCommand("update thanhvien set password=@password where username=@username", con);
                cmd.Parameters.AddWithValue("@Username", username);
                cmd.Parameters.AddWithValue("@password", pass);
                cmd.ExecuteNonQuery();
                con.Close();
                lbThongbaoPass.Text = "Thành công";
            }
        }
    }
}
