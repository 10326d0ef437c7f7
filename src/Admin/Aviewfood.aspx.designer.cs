namespace Foodies___Food_order.Admin
{
    public partial class Aviewfood
    {
        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
