/*
 * Lists the products of one maker, matching the id query-string value against sanpham.mansx, and
 * adds a clicked product to the session cart. loadCart either takes the cart DataTable from
 * Session["shoppingcart"] or builds an empty one with the cart's columns. ItemCommand calls
 * loadCart before changing anything, then stores the cart back in Session and redirects to
 * Page_Giohang.aspx.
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
    public partial class WebForm3 : System.Web.UI.Page
    {
        String connectionString = ConfigurationManager.ConnectionStrings["mywebsite"].ConnectionString;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadSanPham();
                loadCart();
            }
        }
        void LoadSanPham()
        {
            String id = Request.QueryString["id"];
            // Response.Redirect ends the request by default, so the query below does not run
            // without an id.
            if (id == null) Response.Redirect("index.aspx");
                SqlConnection cn = new SqlConnection();
                cn.ConnectionString = connectionString;
                cn.Open();

                SqlCommand cmd = new SqlCommand("select * from sanpham s where s.mansx=@id ", cn);
                cmd.Parameters.AddWithValue("@id", id);

                SqlDataAdapter da = new SqlDataAdapter(cmd);
                DataTable dt = new DataTable();
                da.Fill(dt);
                cn.Close();
                dlShowSanPham.DataSource = dt;
                dlShowSanPham.DataBind();
            
        }
        protected void dlShowSanPham_ItemCommand(object source, DataListCommandEventArgs e)
        {
            // Only the command named cart changes the cart. Other item commands are ignored.
            if (!(e.CommandName == "cart")) return;
            loadCart();

            // Product values come from labels in the DataList item template, so the price label
            // must hold a plain integer for int.Parse.
            String masp = ((Label)e.Item.FindControl("lbl_masp")).Text;
            String tensp = ((Label)e.Item.FindControl("lbl_tensp")).Text;
            int giasp = int.Parse(((Label)e.Item.FindControl("lbl_giasp")).Text);
            int soluong = 1;
            bool found = false;
            // A product already in the cart gets its quantity raised by 1 instead of a second row.
            // For example, clicking the same masp twice gives one row with soluong 2.
            foreach (DataRow dr in cart.Rows)
            {
                if (((String)dr["masp"]) == masp)
                {
                    dr["soluong"] = (int)dr["soluong"] + 1;
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                // Values go in column order masp, tensp, giasp, soluong. tonggiatien is computed,
                // not supplied.
                cart.Rows.Add(masp, tensp, giasp, soluong);
            }
            Session["shoppingcart"] = cart;
            Response.Redirect("Page_Giohang.aspx");
        }
        DataTable cart = null;
        public void loadCart()
        {
            if (Session["shoppingcart"] == null)
            {
                cart = new DataTable();
                cart.Columns.Add("masp", typeof(String));
                cart.Columns.Add("tensp", typeof(String));
                cart.Columns.Add("giasp", typeof(int));
                cart.Columns.Add("soluong", typeof(int));
                // tonggiatien is an expression column equal to soluong*giasp and recalculates when
                // either changes, e.g. 3 × 45000 = 135000. The cart and checkout pages sum this
                // column for their totals.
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
