/*
 * Shows the logged-in customer's rows from order_mst in a repeater, filtered by the user id held
 * in Session["uid"]. Any command raised from a repeater item sends the customer to the payment
 * page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace Foodies___Food_order.customer
{
    public partial class cart : System.Web.UI.Page
    {
        dbconnect dbcon = new dbconnect();
        SqlCommand cmd;
        protected void Page_Load(object sender, EventArgs e)
        {
            if(!IsPostBack)
            {
                bindrepeater();
            }
        }

        private void bindrepeater()
        {
            cmd = new SqlCommand("select * from order_mst where user_id = @user_id",dbcon.getcon());
            // The session value is passed as a query parameter, so it is never pasted into the SQL
            // text.
            cmd.Parameters.AddWithValue("@user_id", Convert.ToString(Session["uid"]));
            dbcon.opencon();
            SqlDataAdapter adapter = new SqlDataAdapter(cmd);
            System.Data.DataTable dt = new System.Data.DataTable();
            adapter.Fill(dt);
            Repeater1.DataSource = dt;
            Repeater1.DataBind();

            dbcon.closecon();
        }

        protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            // The command name and argument are not read, so every button in the list leads to the
            // same page.
            Response.Redirect("~/customer/payment.aspx");
        }
    }
}
