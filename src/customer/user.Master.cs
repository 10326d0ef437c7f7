/*
 * Guards the customer pages that use this master. A session holding "username", which customer
 * login sets, shows a welcome label; without it the request is redirected to the customer login
 * page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace Foodies___Food_order.customer
{
    public partial class user : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["username"] != null)
            {
                lblusername.Text = "Welcome " + Session["username"].ToString();
            }
            else
            {
                Response.Redirect("~/customer/userlogin.aspx");
            }
        }

    }
}
