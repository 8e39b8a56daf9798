/*
 * Admin page that shows the nhasanxuat table in GridView1 and lets an admin rename a row or add a
 * new one. A session whose user_level is not "admin" is redirected to index.aspx first, which by
 * default ends the response. Every handler shares one connection, opening and closing it around a
 * single command. The grid is bound on first load and again after edit or cancel, while updates
 * and inserts redirect back to this page so it reloads fresh.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Data;

namespace E_Commerce
{
    public partial class WebForm5 : System.Web.UI.Page
    {
        String connectionString = ConfigurationManager.ConnectionStrings["mywebsite"].ConnectionString;
        SqlConnection conn = new SqlConnection();
        private DataTable nsx;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Equals on the literal means a null or any other session value also redirects.
            if (!"admin".Equals(Session["user_level"]))
            {
                Response.Redirect("index.aspx");
            }
            // Must run on every request, because the connection field starts without a connection
            // string and each handler opens it.
            conn.ConnectionString = connectionString;
            if (!IsPostBack)
            {
                loadnsx();
            }
        }
        private void loadnsx()
        {
            // The table is rebuilt on each call and not kept across postbacks, so the edit and
            // cancel handlers call this to rebind.
            nsx = new DataTable();
            SqlDataAdapter da = new SqlDataAdapter();
            conn.Open();
            SqlCommand command = new SqlCommand("select * from nhasanxuat", conn);
            da.SelectCommand = command;
            da.Fill(nsx);
            command.ExecuteNonQuery();
            conn.Close();
            GridView1.DataSource = nsx;
            GridView1.DataBind();
        }

        protected void GridView1_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            // An EditIndex of -1 puts every row back in read-only mode.
            GridView1.EditIndex = -1;
            loadnsx();
        }

        protected void GridView1_RowEditing(object sender, GridViewEditEventArgs e)
        {
            GridView1.EditIndex = e.NewEditIndex;
            loadnsx();
        }

        protected void GridView1_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            String mansx = GridView1.DataKeys[e.RowIndex].Value.ToString();
            // If the row has no TextBox with ID "tennsx", the as-cast gives null and reading Text
            // throws.
            String tennsx = (GridView1.Rows[e.RowIndex].FindControl("tennsx") as TextBox).Text;
            conn.Open();
            SqlCommand command = new SqlCommand("update nhasanxuat set tennsx=@tennsx where mansx=@mansx", conn);
            command.Parameters.AddWithValue("@mansx", mansx);
            command.Parameters.AddWithValue("@tennsx", tennsx);
            command.ExecuteNonQuery();
            conn.Close();
            GridView1.EditIndex = -1;
            // The redirect makes a fresh GET, so Page_Load sees no postback and rebinds the grid.
            Response.Redirect("quanly_NSX.aspx");
        }

        protected void btThemsp_Click(object sender, EventArgs e)
        {
            conn.Open();
            // Adds a row with a single null value, then reloads the list.
            SqlCommand command = new SqlCommand("insert into nhasanxuat values(null)", conn);
            command.ExecuteNonQuery();
            conn.Close();
            Response.Redirect("quanly_NSX.aspx");
        }

        protected void btQuaylai_Click(object sender, EventArgs e)
        {
            Response.Redirect("admin.aspx");
        }
    }
}
