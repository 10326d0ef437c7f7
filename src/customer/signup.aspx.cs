/*
 * Registers a customer. On submit, sp_userexistance looks up users matching the entered email or
 * mobile; if any row comes back, an alert is shown and the form cleared, and otherwise
 * sp_insertuser adds the account. Both calls use the page's single dbconnect connection, which is
 * opened and closed around each call, so the check has finished and closed before the insert opens
 * it again.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Foodies___Food_order.customer
{
    public partial class signup : System.Web.UI.Page
    {
        dbconnect dbcon = new dbconnect();
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnusrsignup_Click(object sender, EventArgs e)
        {
            // The existence check must run first, because create() inserts without checking for
            // duplicates.
            if (checkuserexistance())
            {
                Response.Write("<script>alert('User Alredy exist try again...')</script>");
                clearcontrol();
                return; 
            }
            create();
        }
        private void create()
        {
            SqlCommand cmd = new SqlCommand("sp_insertuser", dbcon.getcon());
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@user_name", txtname.Text);
            cmd.Parameters.AddWithValue("@user_email", txtemail.Text);
            cmd.Parameters.AddWithValue("@user_mobile", txtmobile.Text);
            cmd.Parameters.AddWithValue("@user_password", txtpassword.Text);

            dbcon.opencon();
            // One inserted row means success; any other count shows the failure alert, and the
            // form is cleared either way.
            if (cmd.ExecuteNonQuery() == 1)
            {
                Response.Write("<script>alert('Customer Register successfully ')</script>");
            }
            else
            {
                Response.Write("<script>alert('Customer Register Failed..')</script>");
            }
            clearcontrol();
            dbcon.closecon();

        }
        private bool checkuserexistance()
        {
            SqlCommand cmd = new SqlCommand("sp_userexistance", dbcon.getcon());
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@user_email",txtemail.Text);
            cmd.Parameters.AddWithValue("@user_mobile", txtmobile.Text);

            dbcon.opencon();
            SqlDataAdapter adapter = new SqlDataAdapter(cmd);
            System.Data.DataTable dt = new System.Data.DataTable();
            adapter.Fill(dt);
            dbcon.closecon();
            // Any returned row blocks registration, whichever of email or mobile the procedure
            // matched on.
            if(dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        private void clearcontrol()
        {
            // The retyped password box is cleared too, although none of the database calls read
            // it.
            txtname.Text = txtemail.Text = txtmobile.Text = txtpassword.Text = txtrepassword.Text = string.Empty;
        }
    }
}
