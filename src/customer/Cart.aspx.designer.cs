namespace Foodies___Food_order.customer
{
    public partial class cart
    {
        protected global::System.Web.UI.WebControls.Repeater Repeater1;
    }
}
