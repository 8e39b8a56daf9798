/*
 * Checkout: shows the member's details and the session cart. btKetthuc writes one hoadon row plus
 * one chitiethoadon row per cart line, then clears the cart. Page_Load sends the user to
 * index.aspx unless both a cart and a login are in Session. It reloads the user and cart on every
 * request, including postbacks, so dtCart holds the session cart when the button handler runs.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
namespace E_Commerce
{
    public partial class WebForm7 : System.Web.UI.Page
    {
        DataTable dtCart = new DataTable();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["shoppingcart"] != null && Session["user_login"] != null)
            {
                loadUser();
                loadCart();
            }
            else Response.Redirect("index.aspx");
        }

        private void loadUser()
        {
            String connectionString = ConfigurationManager.ConnectionStrings["mywebsite"].ConnectionString;
            SqlConnection cn = new SqlConnection();
            cn.ConnectionString = connectionString;
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable dt = new DataTable();
            cn.Open();
            SqlCommand cmd = new SqlCommand("select * from thanhvien t where t.username=@username", cn);
            cmd.Parameters.AddWithValue("@username", Session["user_login"].ToString());
            da.SelectCommand = cmd;
            da.Fill(dt);
            // Only the first matching member row is used, and Rows[0] throws if none matches.
            // Positions 1, 4, 6 and 7 of thanhvien's select * fill the labels.
            lbUser.Text = dt.Rows[0][1].ToString();
            lbHoten.Text = dt.Rows[0][4].ToString();
            lbDiachi.Text = dt.Rows[0][6].ToString();
            lbdt.Text = dt.Rows[0][7].ToString();
            cmd.ExecuteNonQuery();
            cn.Close();
        }
        private void loadCart()
        {
            dtCart = (DataTable)(Session["shoppingcart"]);

            if (Session["shoppingcart"] != null)
            {
                Panel1.Visible = true;
                lbKetthucgiaodich.Visible = false;
                // A cart with no rows leaves the panel visible with nothing bound.
                if (dtCart.Rows.Count > 0)
                {                    
                    GridView1.DataSource = dtCart;
                    GridView1.DataBind();


                    // Compute sums soluong and the expression column tonggiatien across all rows,
                    // e.g. 2×50000 plus 1×30000 gives 3 and 130000 VNĐ.
                    String Sum = dtCart.Compute("Sum(soluong)", "").ToString();
                    tongsoluong.Text = Sum;
                    String Sum1 = dtCart.Compute("Sum(tonggiatien)", "").ToString();
                    tonggiatien.Text = Sum1 + " VNĐ";

                    Session["shoppingcart"] = dtCart;
                }
            }
            else
            {
                Panel1.Visible = false;
                lbKetthucgiaodich.Visible = true;
                lbKetthucgiaodich.Text = "Giỏ hàng hiện tại không có hàng";
            }
        }

        protected void btKetthuc_click(object sender, EventArgs e)
        {
            String connectionString = ConfigurationManager.ConnectionStrings["mywebsite"].ConnectionString;
            SqlConnection cn = new SqlConnection();
            cn.ConnectionString = connectionString;
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable dt = new DataTable();
            cn.Open();
            SqlCommand cmd = new SqlCommand("select * from thanhvien t where t.username=@username", cn);
            cmd.Parameters.AddWithValue("@username", Session["user_login"].ToString());
            da.SelectCommand = cmd;
            da.Fill(dt);
            // Column 0 of thanhvien is stored in the new hoadon row as mathanhvien.
            String mathanhvien = dt.Rows[0][0].ToString();
            cmd.ExecuteNonQuery();

            // The key is the current time as text. It is reused for every chitiethoadon row below,
            // which ties them to this hoadon row.
            String mahoadon = DateTime.Now.ToString();
            SqlCommand hoadon = new SqlCommand("insert into hoadon values(@mahoadon,@mathanhvien,@ngaymua,@ngaygiao)", cn);
            hoadon.Parameters.AddWithValue("@mahoadon", mahoadon);
            hoadon.Parameters.AddWithValue("@mathanhvien", mathanhvien);
            // The purchase date is today and the delivery date three days later, both sent as
            // strings. AddDays rolls across month and year ends.
            hoadon.Parameters.AddWithValue("@ngaymua", DateTime.Today.ToString());
            hoadon.Parameters.AddWithValue("@ngaygiao", DateTime.Today.AddDays(3).ToString());
            hoadon.ExecuteNonQuery();

            // Columns 0 and 3 of each cart row are masp and soluong in the cart layout. The price
            // columns are not stored in chitiethoadon.
            for (int i = 0; i < dtCart.Rows.Count; i++)
            {
                String masp = dtCart.Rows[i][0].ToString();
                String soluong = dtCart.Rows[i][3].ToString();
                
                // Each line is inserted separately on the open connection. If one insert throws,
                // the hoadon row and the earlier lines are already written.
                SqlCommand chitiethoadon = new SqlCommand("insert into chitiethoadon values(@mahoadon,@masanpham,@soluong)", cn);
                chitiethoadon.Parameters.AddWithValue("@mahoadon", mahoadon);
                chitiethoadon.Parameters.AddWithValue("@masanpham", masp);
                chitiethoadon.Parameters.AddWithValue("@soluong", soluong);
                chitiethoadon.ExecuteNonQuery();
            }
            cn.Close();
            // A null value counts as no cart, so the next load of this page redirects to
            // index.aspx.
            Session["shoppingcart"] = null;
            // The grid and totals stay on screen for this response, because Page_Load bound them
            // before this handler ran.
            lbKetthucgiaodich.Visible = true;
            lbKetthucgiaodich.Text = "Giao dịch thành công";

        }
    }
}
