/*
 * Changes a customer's password. The stored procedure receives the email, the old password and the
 * new password; exactly one changed row is reported as success, and any other count is reported as
 * a wrong old password. On first load the session is abandoned.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace Foodies___Food_order.customer
{
    public partial class forgetpass : System.Web.UI.Page
    {
        dbconnect dbcon = new dbconnect();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Abandoning the session only on the first load logs out anyone signed in, and the
                // button postback that follows is left alone.
                Session.Abandon();
            }
        }
        protected void btnchangepass_Click(object sender, EventArgs e)
        {
            SqlCommand cmd = new SqlCommand("sp_changeuserpass", dbcon.getcon());
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@u_pass", txtoldpass.Text);
            cmd.Parameters.AddWithValue("@u_newpass", txtnewpass.Text);
            cmd.Parameters.AddWithValue("@u_email", txtemail.Text);


            dbcon.opencon();
            // An unknown email and a wrong old password both give a count other than one, and both
            // show the same alert.
            if (cmd.ExecuteNonQuery() == 1)
            {
                Response.Write("<script>alert('Password changed successfully');</script>");
            }
            else
            {
                Response.Write("<script>alert('Wrong old Password... try again');</script>");
            }
            dbcon.closecon();
            clearcontrol();

        }
        private void clearcontrol()
        {
            // Only the two password boxes are cleared, so the email box keeps its text for another
            // try.
            txtoldpass.Text = txtnewpass.Text = string.Empty;
        }

    }
}
