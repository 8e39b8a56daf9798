namespace E_Commerce
{
    public partial class Page_Giohang
    {
        protected global::System.Web.UI.WebControls.Label lbThongbao;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.Label tongsoluong;
        protected global::System.Web.UI.WebControls.Label tonggiatien;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Button Button2;
        protected global::System.Web.UI.WebControls.Button Button3;
    }
}
