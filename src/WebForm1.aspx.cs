/*
 * Logout page: on first load the whole session is abandoned and the browser is redirected to the
 * public home page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Foodies___Food_order
{
    public partial class WebForm1 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Session.Abandon();
                Response.Redirect("~/Default.aspx");
            }

        }
    }
}
