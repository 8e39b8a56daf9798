namespace E_Commerce
{
    public partial class WebForm11
    {
        protected global::System.Web.UI.WebControls.Label lbThongbao;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.Button btThemhd;
        protected global::System.Web.UI.WebControls.Button btQuaylai;
    }
}
