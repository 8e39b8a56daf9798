/*
 * Lets an admin edit the sanpham table in GridView1. The first GET binds every row. Edit and
 * cancel set EditIndex and rebind. Row updating reads the edit template's textboxes, writes that
 * product by its key and redirects. Add inserts an empty row for later editing, and back goes to
 * admin.aspx. conn only holds the connection string after Page_Load, and each handler opens and
 * closes it itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Web.UI.WebControls;


namespace E_Commerce
{
    public class WebForm9 : System.Web.UI.Page
    {
        private string connectionString = ConfigurationManager.ConnectionStrings["mywebsite"].ConnectionString;
        private SqlConnection conn = new SqlConnection();
        /// <summary>
        /// Rebuilt on each loadsp call and used only as the grid's data source.
        /// </summary>
        private DataTable sp;
        protected Label lbThongbao;
        protected Panel Panel1;
        protected GridView GridView1;
        protected Button btThemsp;
        protected Button btQuaylai;

        protected void Page_Load(object sender, EventArgs e)
        {            
            // The session check comes before any database work, and a redirect ends the request.
            if(Session["user_level"]!="admin")
            {
                Response.Redirect("index.aspx");                
            }
            conn.ConnectionString = connectionString;
            
            if(!IsPostBack)
            {
                loadsp();
            }
        }

        /// <summary>
        /// Fetches all columns of all products and binds them, so the grid's templates depend on
        /// the table's column names.
        /// </summary>
        private void loadsp()
        {
            sp = new DataTable();
            SqlDataAdapter adt = new SqlDataAdapter();
            conn.Open();
            SqlCommand cmd = new SqlCommand("select * from sanpham",conn);
            adt.SelectCommand=cmd;
            adt.Fill(sp);
            cmd.ExecuteNonQuery();
            conn.Close();
            GridView1.DataSource = sp;
            GridView1.DataBind();
        }
        protected void GridView1_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            // -1 leaves edit mode; the grid must be rebound for the change to render.
            GridView1.EditIndex = -1;
            loadsp();
        }
        protected void GridView1_RowEditing(object sender, GridViewEditEventArgs e)
        {
            // After the rebind, the row at NewEditIndex renders with its edit template.
            GridView1.EditIndex = e.NewEditIndex;
            loadsp();
        }
        protected void GridView1_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            // DataKeys needs DataKeyNames set on the grid; this key is matched against masanpham
            // in the WHERE clause.
            string masp = GridView1.DataKeys[e.RowIndex].Value.ToString();
            // The FindControl IDs must match the edit template's TextBox IDs; a missing one gives
            // null and a NullReferenceException on .Text.
            string tensp = (GridView1.Rows[e.RowIndex].FindControl("tensanpham") as TextBox).Text;
            // A non-integer price throws here, before the connection opens, so nothing is written.
            int giasp = int.Parse((GridView1.Rows[e.RowIndex].FindControl("giasanpham") as TextBox).Text);
            string hinh = (GridView1.Rows[e.RowIndex].FindControl("hinh") as TextBox).Text;
            string madanhmuc = (GridView1.Rows[e.RowIndex].FindControl("madanhmuc") as TextBox).Text;
            string mansx = (GridView1.Rows[e.RowIndex].FindControl("manhasanxuat") as TextBox).Text;
            string enable = (GridView1.Rows[e.RowIndex].FindControl("enable") as TextBox).Text;
            conn.Open();
            SqlCommand cmd = new SqlCommand("update sanpham set tensanpham=@tensp,giasanpham=@giasp,hinh=@hinh,madanhmuc=@madanhmuc,mansx=@mansx,enable=@enable where masanpham=@masp",conn);
            cmd.Parameters.AddWithValue("@masp",masp);
            cmd.Parameters.AddWithValue("@tensp",tensp);
            cmd.Parameters.AddWithValue("@giasp",giasp);
            cmd.Parameters.AddWithValue("@hinh",hinh);
            cmd.Parameters.AddWithValue("@madanhmuc",madanhmuc);
            cmd.Parameters.AddWithValue("@mansx",mansx);
            cmd.Parameters.AddWithValue("@enable",enable);
            cmd.ExecuteNonQuery();
            conn.Close();
            GridView1.EditIndex = -1;
            // The redirect reloads as a fresh GET, so the !IsPostBack branch rebinds the grid out
            // of edit mode.
            Response.Redirect("quanly_sp.aspx");
        }

        protected void btThemsp_Click(object sender, EventArgs e)
        {
            conn.Open();
            // Six positional nulls with no column names; they must fit the table's column order
            // and allow nulls. The admin then fills the row through the grid's edit mode.
            SqlCommand cmd = new SqlCommand("insert into sanpham values(null,null,null,null,null,null)",conn);
            cmd.ExecuteNonQuery();
            conn.Close();
            Response.Redirect("quanly_sp.aspx");

        }
        protected void btQuaylai_Click(object sender, EventArgs e)
        {
            Response.Redirect("admin.aspx");
        }
    }
}
