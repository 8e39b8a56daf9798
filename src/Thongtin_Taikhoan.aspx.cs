/*
 * Shows the logged-in member's account details, read from the thanhvien table by the username in
 * Session["user_login"]. Page_Load first redirects visitors without a login. It then fills the
 * labels on every request, postback or not.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;
namespace E_Commerce
{
    public partial class Thongtin_Taikhoan : System.Web.UI.Page
    {
        String connectionString = ConfigurationManager.ConnectionStrings["mywebsite"].ConnectionString;
        protected void Page_Load(object sender, EventArgs e)
        {
            checkuserlogin();
            SqlConnection con = new SqlConnection();
            con.ConnectionString = connectionString;
            con.Open();
            String username = Session["user_login"].ToString();
            SqlCommand cmd = new SqlCommand("select * from thanhvien where username=@Username", con);
            cmd.Parameters.AddWithValue("@Username", username);
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            DataTable dt = new DataTable();
            da.Fill(dt);
            // If no row matches the username, the labels keep their markup text.
            if (dt.Rows.Count > 0)
            {
                // Columns are read by position from select *, so a change in thanhvien's column
                // order changes what each label shows. Index 2 is skipped.
                txtUsername.Text = dt.Rows[0][1].ToString();
                txtEmail.Text = dt.Rows[0][3].ToString();
                txtHoten.Text = dt.Rows[0][4].ToString();
                txtNgaysinh.Text = dt.Rows[0][5].ToString();
                txtTP.Text = dt.Rows[0][6].ToString();
                txtSDT.Text = dt.Rows[0][7].ToString();
                txtCMND.Text = dt.Rows[0][8].ToString();              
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
    }
}
