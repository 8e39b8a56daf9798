/*
 * Shows the shopping cart stored in Session["shoppingcart"] as a DataTable, and lets a logged-in
 * user change quantities, remove lines or empty the cart. Page_Load takes the table from Session
 * on every request, so the GridView row handlers, which run after it on postback, work on that
 * table. Most edits end by redirecting back to this page. The fresh GET then runs loadCart, which
 * rebinds the grid and recomputes the totals.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
namespace E_Commerce
{
    public partial class Page_Giohang : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["user_login"] == null) Response.Redirect("index.aspx");
            // On postback loadCart is not called, so this is the only place dtCart receives the
            // session table before the row handlers use it.
            dtCart = (DataTable)(Session["shoppingcart"]);
            if (!IsPostBack)
            {
                loadCart();
            }
        }
        DataTable dtCart = new DataTable();
        private void loadCart()
        {
            dtCart = (DataTable)(Session["shoppingcart"]);

            if (Session["shoppingcart"] != null)
            {
                Panel1.Visible = true;
                lbThongbao.Visible = false;
                // If the cart exists but has no rows, the panel stays visible and the grid and
                // totals are left unbound.
                if (dtCart.Rows.Count > 0)
                {
                    
                    GridView1.DataSource = dtCart;
                    GridView1.DataBind();


                    // The totals use DataTable.Compute over every row (the filter is empty).
                    // tonggiatien is the expression column soluong*giasp, so lines of 2×50000 and
                    // 1×30000 give 3 items and 130000 VNĐ.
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
                lbThongbao.Visible = true;
                lbThongbao.Text = "Giỏ hàng hiện tại không có hàng";
            }
        }
        protected void GridView1_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            // Setting -1 leaves edit mode. The rebind is needed because loadCart otherwise runs
            // only on the first GET.
            GridView1.EditIndex = -1;
            loadCart();
        }

        protected void GridView1_RowDeleted(object sender, GridViewDeletedEventArgs e)
        {
            Response.Redirect("Page_Giohang.aspx");
        }

        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            try
            {

                // The grid row index is used as the DataTable row index, which holds while the
                // grid is bound straight to this table in row order.
                dtCart.Rows.RemoveAt(e.RowIndex);
                if (dtCart.Rows.Count == 0)
                {
                    // An emptied cart is removed from Session, so the reload shows the empty-cart
                    // message instead of an empty panel.
                    Session.Remove("shoppingcart");
                    Response.Redirect("Page_Giohang.aspx");
                }
            }
            finally
            {
                Response.Redirect("Page_Giohang.aspx");
            }
        }

        protected void GridView1_RowEditing(object sender, GridViewEditEventArgs e)
        {
            GridView1.EditIndex = e.NewEditIndex;
            loadCart();
        }

        protected void GridView1_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            // Reads the edited quantity from the template TextBox soluongsp. int.Parse throws on
            // empty or non-numeric text.
            int soluong = int.Parse(((TextBox)GridView1.Rows[e.RowIndex].FindControl("soluongsp")).Text);
            // A quantity of 0 removes the line rather than storing zero.
            if (soluong == 0)
            {
                dtCart.Rows.RemoveAt(e.RowIndex);
                Response.Redirect("Page_Giohang.aspx");
            }
            else
            {
                // Column 3 is soluong in the cart layout built by the product-list pages (masp,
                // tensp, giasp, soluong, tonggiatien). tonggiatien recalculates from the new
                // value.
                dtCart.Rows[e.RowIndex][3] = soluong;
                // Marks the edit as committed in the table. The redirect then rebinds from the
                // session cart.
                dtCart.AcceptChanges();
                GridView1.EditIndex = -1;
                Response.Redirect("Page_Giohang.aspx");
            }
        }


        protected void btTrangChu(object sender, EventArgs e)
        {
            Response.Redirect("index.aspx");
        }

        protected void btHuygiohang_Click(object sender, EventArgs e)
        {
            // Dropping the session key makes the reload show the empty-cart message.
            Session.Remove("shoppingcart");
            Response.Redirect("Page_Giohang.aspx");
        }
        protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            Response.Redirect("HoaDon.aspx");
        }
    }
}
