/*
 * Lists every hoadon row in GridView1. The user can edit a row's ngaygiao, delete a row together
 * with its chitiethoadon lines, or add a row with only its key set. The single SqlConnection field
 * gets its connection string in Page_Load on each request, and every handler opens and closes that
 * same object. Each change handler redirects to quanly_hoadon.aspx, and the following GET reloads
 * the grid.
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
    public partial class WebForm11 : System.Web.UI.Page
    {
        String connectionString = ConfigurationManager.ConnectionStrings["mywebsite"].ConnectionString;
        /// <summary>
        /// Created with no connection string. Page_Load must set it before any handler calls Open,
        /// which holds because handlers run after Page_Load.
        /// </summary>
        SqlConnection conn = new SqlConnection();
        DataTable hoadon;
        protected void Page_Load(object sender, EventArgs e)
        {
            this.conn.ConnectionString = this.connectionString;
            if (!this.IsPostBack)
            {
                this.loadhoadon();
            }
        }
        private void loadhoadon()
        {
            hoadon = new DataTable();
            SqlDataAdapter da = new SqlDataAdapter();
            this.conn.Open();
            SqlCommand cmd = new SqlCommand("select * from hoadon", this.conn);
            da.SelectCommand = cmd;
            // Loads the whole table. The update and delete handlers read each row's mahoadon back
            // through GridView1.DataKeys.
            da.Fill(hoadon);
            cmd.ExecuteNonQuery();
            this.conn.Close();
            this.GridView1.DataSource = hoadon;
            this.GridView1.DataBind();
        }
        
        protected void GridView1_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            // Edit-mode changes need a rebind because loadhoadon otherwise runs only on the first
            // GET.
            this.GridView1.EditIndex = -1;
            this.loadhoadon();
        }
        protected void GridView1_RowEditing(object sender, GridViewEditEventArgs e)
        {
            this.GridView1.EditIndex = e.NewEditIndex;
            this.loadhoadon();
        }
        protected void GridView1_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {

            String mahoadon = this.GridView1.DataKeys[e.RowIndex].Value.ToString();
            // The new date is the raw text of the template TextBox ngaygiao. It is sent as a
            // string parameter, so SQL Server does any conversion.
            String ngaygiao = ((TextBox)this.GridView1.Rows[e.RowIndex].FindControl("ngaygiao")).Text;
            this.conn.Open();
            SqlCommand cmd = new SqlCommand("update hoadon set ngaygiao=@ngaygiao where mahoadon=@mahoadon", this.conn);
            cmd.Parameters.AddWithValue("@mahoadon", mahoadon);
            cmd.Parameters.AddWithValue("@ngaygiao", ngaygiao);
            cmd.ExecuteNonQuery();
            this.conn.Close();
            this.GridView1.EditIndex = -1;
            Response.Redirect("quanly_hoadon.aspx");
        }
        protected void GridView1_RowDeleted(object sender, GridViewDeletedEventArgs e)
        {
            Response.Redirect("quanly_hoadon.aspx");
        }
        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            String mahoadon = this.GridView1.DataKeys[e.RowIndex].Value.ToString();
            this.conn.Open();
            // Both deletes run in one batch with the same parameter. chitiethoadon rows go first,
            // before the hoadon row they refer to.
            SqlCommand cmd = new SqlCommand("delete from chitiethoadon where mahoadon=@mahoadon; delete from hoadon where mahoadon=@mahoadon", this.conn);
            cmd.Parameters.AddWithValue("@mahoadon", mahoadon);
            cmd.ExecuteNonQuery();
            this.conn.Close();
            Response.Redirect("quanly_hoadon.aspx");
        }
        protected void btThemhd_Click(object sender, EventArgs e)
        {
            this.conn.Open();
            // The insert gives four values by position, so hoadon must have exactly four columns.
            // Only the first one is filled.
            SqlCommand cmd = new SqlCommand("insert into hoadon values(@mahoadon,null,null,null)", this.conn);
            // The key is the current time as text, so two clicks within the same second produce
            // the same mahoadon.
            cmd.Parameters.AddWithValue("@mahoadon", DateTime.Now.ToString());
            cmd.ExecuteNonQuery();
            this.conn.Close();
            Response.Redirect("quanly_hoadon.aspx");
        }
        protected void btQuaylai_Click(object sender, EventArgs e)
        {
            Response.Redirect("admin.aspx");
        }
}
}
