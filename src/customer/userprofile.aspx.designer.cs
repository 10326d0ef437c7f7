namespace Foodies___Food_order.customer
{
    public partial class userprofile
    {
        protected global::System.Web.UI.WebControls.TextBox txtname;
        protected global::System.Web.UI.WebControls.TextBox txtemail;
        protected global::System.Web.UI.WebControls.TextBox txtmobile;
        protected global::System.Web.UI.WebControls.TextBox txtfulladdress;
        protected global::System.Web.UI.WebControls.Button btnaddress;
        protected global::System.Web.UI.WebControls.Button updateprofilebtn;
    }
}
