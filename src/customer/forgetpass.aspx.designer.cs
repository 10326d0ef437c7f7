namespace Foodies___Food_order.customer
{
    public partial class forgetpass
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtemail;
        protected global::System.Web.UI.WebControls.TextBox txtoldpass;
        protected global::System.Web.UI.WebControls.TextBox txtnewpass;
        protected global::System.Web.UI.WebControls.TextBox txtreenterpass;
        protected global::System.Web.UI.WebControls.Button btnchangepass;
    }
}
