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
        SqlConnection conn = new SqlConnection();
        static DataTable hoadon;
        protected void Page_Load(object sender, EventArgs e)
        {
            this.conn.ConnectionString = this.connectionString;
            if (!this.IsPostBack)
            {
                this.loadnsx();
            }
        }
        private void loadnsx()
        {
            hoadon = new DataTable();
            SqlDataAdapter da = new SqlDataAdapter();
            this.conn.Open();
            SqlCommand cmd = new SqlCommand("select * from hoadon", this.conn);
            da.SelectCommand = cmd;
            da.Fill(hoadon);
            cmd.ExecuteNonQuery();
            this.GridView1.DataSource = hoadon;
            this.GridView1.DataBind();
        }
        
        protected void GridView1_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            this.GridView1.EditIndex = -1;
            this.loadnsx();
        }
        protected void GridView1_RowEditing(object sender, GridViewEditEventArgs e)
        {
            this.GridView1.EditIndex = e.NewEditIndex;
            this.loadnsx();
        }
        protected void GridView1_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {

            String mansx = hoadon.Rows[e.RowIndex][0].ToString();
            String tennsx = ((TextBox)this.GridView1.Rows[e.RowIndex].FindControl("tennsx")).Text;
            this.conn.Open();
            SqlCommand cmd = new SqlCommand("update nhasanxuat set tennsx=@tennsx where mansx=@mansx", this.conn);
            cmd.Parameters.AddWithValue("@mansx", mansx);
            cmd.Parameters.AddWithValue("@tennsx", tennsx);
            cmd.ExecuteNonQuery();
            this.GridView1.EditIndex = -1;
            Response.Redirect("quanly_hoadon.aspx");
        }
        protected void GridView1_RowDeleted(object sender, GridViewDeletedEventArgs e)
        {
            Response.Redirect("quanly_hoadon.aspx");
        }
        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
        }
        protected void btThemhd_Click(object sender, EventArgs e)
        {
        }
        protected void btQuaylai_Click(object sender, EventArgs e)
        {
            Response.Redirect("admin.aspx");
        }
}
}
