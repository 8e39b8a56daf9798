namespace E_Commerce
{
    public partial class WebForm3
    {
        protected global::System.Web.UI.WebControls.DataList dlShowSanPham;
    }
}
