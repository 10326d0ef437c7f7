namespace Foodies___Food_order.Admin
{
    public partial class Addfood
    {
        protected global::System.Web.UI.WebControls.FileUpload foodimgupload;
        protected global::System.Web.UI.WebControls.DropDownList foodcatdropdown;
        protected global::System.Web.UI.WebControls.TextBox txtfoodname;
        protected global::System.Web.UI.WebControls.TextBox txtfoodprice;
        protected global::System.Web.UI.WebControls.TextBox txtfooddetails;
        protected global::System.Web.UI.WebControls.Button addbtn;
    }
}
