/*
 * Lets an admin edit the thanhvien table in GridView1, following the same load, edit, cancel,
 * update and add flow as the product admin page. The difference is in updating: the text from the
 * password box is hashed with the same SHA1 helper used at registration and login before it is
 * stored. The add button inserts a member row with nulls and a level of '1'. conn gets its string
 * in Page_Load, and each handler opens and closes it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Web.Security;
using System.Web.UI.WebControls;


namespace E_Commerce
{
    public class WebForm8 : System.Web.UI.Page
    {
        private string connectionString = ConfigurationManager.ConnectionStrings["mywebsite"].ConnectionString;
        private SqlConnection conn = new SqlConnection();
        /// <summary>
        /// Rebuilt on each loaduser call and used only as the grid's data source.
        /// </summary>
        private DataTable user;
        protected Label lbThongbao;
        protected Panel Panel1;
        protected GridView GridView1;
        protected Button btThemsp;
        protected Button btQuaylai;

        protected void Page_Load(object sender, EventArgs e)
        {            
            // A redirect here ends the request before any database access.
            if(Session["user_level"]!="admin")
            {
                Response.Redirect("index.aspx");                
            }
            conn.ConnectionString = connectionString;
            
            if(!IsPostBack)
            {
                loaduser();
            }
        }

        /// <summary>
        /// Fetches every member with all columns and binds them; the edit template's control IDs
        /// must match what the update reads.
        /// </summary>
        private void loaduser()
        {
            user = new DataTable();
            SqlDataAdapter adt = new SqlDataAdapter();
            conn.Open();
            SqlCommand cmd = new SqlCommand("select * from thanhvien",conn);
            adt.SelectCommand=cmd;
            adt.Fill(user);
            cmd.ExecuteNonQuery();
            conn.Close();
            GridView1.DataSource = user;
            GridView1.DataBind();
        }


        protected void GridView1_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            GridView1.EditIndex = -1;
            loaduser();
        }
        protected void GridView1_RowEditing(object sender, GridViewEditEventArgs e)
        {
            GridView1.EditIndex = e.NewEditIndex;
            loaduser();
        }

        /// <summary>
        /// The same SHA1 hex hashing as the registration page and the login in Site2, so passwords
        /// saved here can be checked at login.
        /// </summary>
        private string mahoa(string value)
        {
            return FormsAuthentication.HashPasswordForStoringInConfigFile(value, "SHA1");
        }
        protected void GridView1_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            // The DataKeyNames value of the row, used as mathanhvien in the WHERE clause.
            string ID = GridView1.DataKeys[e.RowIndex].Value.ToString();
            string username = (GridView1.Rows[e.RowIndex].FindControl("username") as TextBox).Text;
            // This text is treated as a plain password and hashed before saving, so the box must
            // hold the password the user will type at login.
            string password = (GridView1.Rows[e.RowIndex].FindControl("password") as TextBox).Text;
            string email = (GridView1.Rows[e.RowIndex].FindControl("email") as TextBox).Text;
            string hoten = (GridView1.Rows[e.RowIndex].FindControl("hoten") as TextBox).Text;
            string ngaysinh = (GridView1.Rows[e.RowIndex].FindControl("ngaysinh") as TextBox).Text;
            string diachi = (GridView1.Rows[e.RowIndex].FindControl("diachi") as TextBox).Text;
            string sdt = (GridView1.Rows[e.RowIndex].FindControl("sodienthoai") as TextBox).Text;
            string cmnd = (GridView1.Rows[e.RowIndex].FindControl("cmnd") as TextBox).Text;
            // Stored as typed. Login refuses capbac '0', and Site2 grants admin when the tenth
            // column of the row is "3".
            string level = (GridView1.Rows[e.RowIndex].FindControl("capbac") as TextBox).Text;
            conn.Open();
            // Overwrites every editable column of the row in one statement, matched by its ID.
            SqlCommand cmd = new SqlCommand("update thanhvien set username=@username,password=@password,email=@email,hoten=@hoten,ngaysinh=@ngaysinh,diachi=@diachi,sodienthoai=@sdt,cmnd=@cmnd,capbac=@level where mathanhvien=@ID",conn);
            cmd.Parameters.AddWithValue("@ID",ID);
            cmd.Parameters.AddWithValue("@username",username);
            cmd.Parameters.AddWithValue("@password",mahoa(password));
            cmd.Parameters.AddWithValue("@email",email);
            cmd.Parameters.AddWithValue("@hoten",hoten);
            cmd.Parameters.AddWithValue("@ngaysinh",ngaysinh);
            cmd.Parameters.AddWithValue("@diachi",diachi);
            cmd.Parameters.AddWithValue("@sdt",sdt);
            cmd.Parameters.AddWithValue("@cmnd",cmnd);
            cmd.Parameters.AddWithValue("@level",level);
            cmd.ExecuteNonQuery();
            conn.Close();
            GridView1.EditIndex = -1;
            // Redirects as a fresh GET so the grid rebinds out of edit mode.
            Response.Redirect("quanly_user.aspx");
        }

        protected void btThemsp_Click(object sender, EventArgs e)
        {
            conn.Open();
            // Nine positional values: eight nulls and '1' last. They must follow the table's
            // column order, and the columns must allow nulls.
            SqlCommand cmd = new SqlCommand("insert into thanhvien values(null,null,null,null,null,null,null,null,'1')",conn);
            cmd.ExecuteNonQuery();
            conn.Close();
            Response.Redirect("quanly_user.aspx");

        }
        protected void btQuaylai_Click(object sender, EventArgs e)
        {
            Response.Redirect("admin.aspx");
        }
    }
}
