/*
 * Guards every page that uses this master. A session holding "Aid", which admin login sets, puts
 * the ID in the label; without it the request is redirected to the admin login page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Foodies___Food_order.Admin
{
    public partial class Admin : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["Aid"] != null)
            {
                lbladminid.Text = "Admin ID - " + Session["Aid"].ToString();
            }
            else
            {
                Response.Redirect("~/Admin/Adminlogin.aspx");
            }
        }
    }
}
