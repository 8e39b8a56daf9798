namespace E_Commerce
{
    public partial class suataikhoang
    {
        protected global::System.Web.UI.WebControls.Label lbEmail;
        protected global::System.Web.UI.WebControls.TextBox txtEmail1;
        protected global::System.Web.UI.WebControls.TextBox txtEmail2;
        protected global::System.Web.UI.WebControls.Button btDoiEmail;
        protected global::System.Web.UI.WebControls.Label lbThongbaoemail;
        protected global::System.Web.UI.WebControls.TextBox txtPassword_cu;
        protected global::System.Web.UI.WebControls.TextBox txtPassword_moi1;
        protected global::System.Web.UI.WebControls.TextBox txtPassword_moi2;
        protected global::System.Web.UI.WebControls.Button btDoiPass;
        protected global::System.Web.UI.WebControls.Label lbThongbaoPass;
    }
}
