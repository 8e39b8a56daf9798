namespace E_Commerce
{
    public partial class WebForm1
    {
        protected global::System.Web.UI.WebControls.Label lbTenSP;
        protected global::System.Web.UI.WebControls.Image ImSP;
        protected global::System.Web.UI.WebControls.Label lbGiatien;
        protected global::System.Web.UI.WebControls.Label lbNhasx;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.Label lb1;
        protected global::System.Web.UI.WebControls.Label lb2;
        protected global::System.Web.UI.WebControls.Label lb3;
        protected global::System.Web.UI.WebControls.Label lb4;
        protected global::System.Web.UI.WebControls.Label lb5;
        protected global::System.Web.UI.WebControls.Label lb6;
        protected global::System.Web.UI.WebControls.Label lb7;
        protected global::System.Web.UI.WebControls.Label lb8;
        protected global::System.Web.UI.WebControls.Label lb9;
        protected global::System.Web.UI.WebControls.Label lb10;
        protected global::System.Web.UI.WebControls.Label lb11;
        protected global::System.Web.UI.WebControls.Label lb12;
        protected global::System.Web.UI.WebControls.Label lb13;
        protected global::System.Web.UI.WebControls.Label lb14;
    }
}
