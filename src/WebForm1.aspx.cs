/*
 * Shows one product's details, chosen by the id query-string value. LoadSanPham joins sanpham,
 * nhasanxuat and chitietsanpham on mansx and masanpham. It copies the first result row into the
 * image and labels, and runs only on the initial request, not on postback.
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
    public partial class WebForm1 : System.Web.UI.Page
    {
        String connectionString = ConfigurationManager.ConnectionStrings["mywebsite"].ConnectionString;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadSanPham();
            }
        }
        void LoadSanPham()
        {
            String id = Request.QueryString["id"];

                SqlConnection cn = new SqlConnection();
                cn.ConnectionString = connectionString;
                cn.Open();
                // The join returns a row only when the product has a matching row in all three
                // tables.
                SqlCommand cmd = new SqlCommand("select * from sanpham s, nhasanxuat n,chitietsanpham c where s.masanpham=@id and s.mansx=n.mansx and c.masanpham=s.masanpham", cn);
                cmd.Parameters.AddWithValue("@id", id);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                DataTable dt = new DataTable();
                da.Fill(dt);
                cn.Close();
                // Rows[0] throws when the id is missing or matches nothing, since the row count is
                // not checked first.
                lbTenSP.Text = dt.Rows[0][1].ToString();
                // Values are taken by position in the joined select *, which lists the columns of
                // s, n and c in that order. Adding or removing a column in any of the three tables
                // shifts these indexes.
                ImSP.ImageUrl = dt.Rows[0][3].ToString();
                lbGiatien.Text = dt.Rows[0][2].ToString();
                lbNhasx.Text = dt.Rows[0][8].ToString();
                // lb1 through lb14 take positions 10 through 23 in order.
                lb1.Text = dt.Rows[0][10].ToString();
                lb2.Text = dt.Rows[0][11].ToString();
                lb3.Text = dt.Rows[0][12].ToString();
                lb4.Text = dt.Rows[0][13].ToString();
                lb5.Text = dt.Rows[0][14].ToString();
                lb6.Text = dt.Rows[0][15].ToString();
                lb7.Text = dt.Rows[0][16].ToString();
                lb8.Text = dt.Rows[0][17].ToString();
                lb9.Text = dt.Rows[0][18].ToString();
                lb10.Text = dt.Rows[0][19].ToString();
                lb11.Text = dt.Rows[0][20].ToString();
                lb12.Text = dt.Rows[0][21].ToString();
                lb13.Text = dt.Rows[0][22].ToString();
                lb14.Text = dt.Rows[0][23].ToString();
                
            
        }
        
    }
}
