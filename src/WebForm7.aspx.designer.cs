namespace E_Commerce
{
    public partial class WebForm7
    {
        protected global::System.Web.UI.WebControls.Label lbUser;
        protected global::System.Web.UI.WebControls.Label lbHoten;
        protected global::System.Web.UI.WebControls.Label lbDiachi;
        protected global::System.Web.UI.WebControls.Label lbdt;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.Label tongsoluong;
        protected global::System.Web.UI.WebControls.Label tonggiatien;
        protected global::System.Web.UI.WebControls.Button btKetthuc;
        protected global::System.Web.UI.WebControls.Label lbKetthucgiaodich;
    }
}
