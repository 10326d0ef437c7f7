namespace Foodies___Food_order.customer
{
    public partial class ufood
    {
        protected global::System.Web.UI.WebControls.Repeater Repeater1;
        protected global::System.Web.UI.WebControls.HiddenField uidh;
        protected global::System.Web.UI.WebControls.HiddenField unameh;
        protected global::System.Web.UI.WebControls.HiddenField uemailh;
        protected global::System.Web.UI.WebControls.HiddenField umobileh;
        protected global::System.Web.UI.WebControls.HiddenField uaddressh;
        protected global::System.Web.UI.WebControls.HiddenField fidh;
        protected global::System.Web.UI.WebControls.HiddenField fnameh;
        protected global::System.Web.UI.WebControls.HiddenField fimgh;
        protected global::System.Web.UI.WebControls.HiddenField fpriceh;
    }
}
