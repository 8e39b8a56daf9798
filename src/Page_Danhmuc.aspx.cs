/*
 * Lists the products of one category, taken from the query string id, and lets the shopper add one
 * to a cart. The cart is a DataTable kept in the session under "shoppingcart". Adding an item
 * either raises the quantity of a matching row or appends a new row, saves the table back to the
 * session and redirects to Page_Giohang.aspx. The cart logic is the same as on index.aspx, so both
 * pages must keep the same column layout.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Web.UI.WebControls;

namespace E_Commerce
{
    public class WebForm2 : System.Web.UI.Page
    {
        protected DataList dlShowSanPham;
        private string connectionString = ConfigurationManager.ConnectionStrings["mywebsite"].ConnectionString;
        /// <summary>
        /// Null until loadCart runs. Fields do not survive postbacks, so each handler that needs
        /// the cart calls loadCart itself.
        /// </summary>
        private DataTable cart = null;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadSanPham();
                loadCart();
            }
        }

        private void LoadSanPham()
        {
            string id = Request.QueryString["id"];
            // With no id the redirect ends the request, so the query below never runs with a null
            // parameter.
            if (id == null) Response.Redirect("index.aspx");
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = connectionString;
            conn.Open();
            // The id is passed as a string parameter and compared with madanhmuc.
            SqlCommand cmd = new SqlCommand("select * from sanpham s where madanhmuc=@id ", conn);
            cmd.Parameters.AddWithValue("@id", id);
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            da.Fill(dt);
            conn.Close();
            dlShowSanPham.DataSource = dt;
            dlShowSanPham.DataBind();
        }

        protected void dlShowSanPham_ItemCommand(object source, DataListCommandEventArgs e)
        {
            if (e.CommandName == "cart")
            {
                // The cart field is reset on every postback, so it is reloaded from the session
                // before use.
                loadCart();
                string masp = ((Label)(e.Item.FindControl("lbl_masp"))).Text;
                string tensp = ((Label)(e.Item.FindControl("lbl_tensp"))).Text;
                // int.Parse throws FormatException if the price label's text is not a plain
                // integer.
                int giasp = int.Parse(((Label)(e.Item.FindControl("lbl_giasp"))).Text);
                int soluong = 1;
                bool found = false;
                // A linear search by product code. A match raises its quantity by one, e.g. 2
                // becomes 3, and stops the search.
                foreach (DataRow item in cart.Rows)
                {
                    if ((string)item["masp"] == masp)
                    {
                        item["soluong"] = (int)item["soluong"] + 1;
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    // Values are positional and fill masp, tensp, giasp and soluong; tonggiatien
                    // is computed, not supplied.
                    cart.Rows.Add(masp, tensp, giasp, soluong);
                }
                Session["shoppingcart"] = cart;
                Response.Redirect("Page_Giohang.aspx");
            }
        }

        public void loadCart()
        {
            if (Session["shoppingcart"] == null)
            {
                cart = new DataTable();
                cart.Columns.Add("masp", typeof(string));
                cart.Columns.Add("tensp", typeof(string));
                cart.Columns.Add("giasp", typeof(int));
                cart.Columns.Add("soluong", typeof(int));
                // An expression column recalculated from each row, e.g. soluong 2 and giasp 150000
                // give 300000.
                cart.Columns.Add("tonggiatien", typeof(double), "soluong*giasp");
            }
            else
            {
                cart = (DataTable)Session["shoppingcart"];
            }
        }

        protected void dlShowSanPham_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
