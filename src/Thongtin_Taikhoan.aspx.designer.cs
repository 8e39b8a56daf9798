namespace E_Commerce
{
    public partial class Thongtin_Taikhoan
    {
        protected global::System.Web.UI.WebControls.Label txtUsername;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Label txtEmail;
        protected global::System.Web.UI.WebControls.Label txtHoten;
        protected global::System.Web.UI.WebControls.Label txtCMND;
        protected global::System.Web.UI.WebControls.Label txtSDT;
        protected global::System.Web.UI.WebControls.Label txtTP;
        protected global::System.Web.UI.WebControls.Label txtNgaysinh;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
