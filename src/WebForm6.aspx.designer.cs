namespace E_Commerce
{
    public partial class WebForm6
    {
        protected global::System.Web.UI.WebControls.DataList dlShowSanPham;
    }
}
