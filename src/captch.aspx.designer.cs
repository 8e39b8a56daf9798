namespace E_Commerce
{
    public partial class captch
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
