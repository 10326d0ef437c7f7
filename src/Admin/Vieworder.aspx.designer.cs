namespace Foodies___Food_order.Admin
{
    public partial class Vieworder
    {
        protected global::System.Web.UI.WebControls.GridView GridView;
    }
}
