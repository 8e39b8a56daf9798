/*
 * Guards an admin page: Page_Load checks the session's user_level against "admin" and redirects to
 * index.aspx when the check fails.
 */
using System;
using System.Web.UI;

namespace E_Commerce
{
    public class WebForm10 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["user_level"] != "admin")
            {
                Response.Redirect("index.aspx");
            }
        }
    }
}
