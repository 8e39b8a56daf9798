/*
 * A master page with a form and one content placeholder; its Page_Load is empty, so it supplies
 * layout only.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace E_Commerce
{
    public class Site1 : System.Web.UI.MasterPage
    {
        protected HtmlForm Form1;
        protected ContentPlaceHolder ContentPlaceHolder1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
