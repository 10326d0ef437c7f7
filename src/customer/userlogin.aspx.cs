/*
 * Logs a customer in by email and password through sp_userlogin. On a match, the first two columns
 * of the returned row become Session["uid"] and Session["username"] with role "User", and the
 * browser goes to the customer home page; otherwise an alert is written and the boxes are cleared.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Foodies___Food_order.customer
{
    public partial class userlogin1 : System.Web.UI.Page
    {
        dbconnect dbcon = new dbconnect();
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnlogin_Click(object sender, EventArgs e)
        {
            SqlCommand cmd = new SqlCommand("sp_userlogin", dbcon.getcon());
            cmd.CommandType = System.Data.CommandType.StoredProcedure;

            cmd.Parameters.AddWithValue("@user_email",txtemail.Text);
            cmd.Parameters.AddWithValue("@user_password",txtpassword.Text);

            dbcon.opencon();
            SqlDataReader dr = cmd.ExecuteReader();

            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    Session["role"] = "User";
                    // Column order matters: column 0 must be the user id and column 1 the name,
                    // because other pages query by "uid" and the user master greets with
                    // "username".
                    Session["uid"] = dr.GetValue(0).ToString() ;
                    Session["username"] = dr.GetValue(1).ToString();
                }
                dr.Close();
                dbcon.closecon();
                // Redirect ends the response, so only a failed login reaches the closing and
                // clearing lines below.
                Response.Redirect("~/customer/userhome.aspx");
            }
            else
            {
                Response.Write("<script>alert('Invalid Email Or password... try again');</script>");
            }
            dr.Close();
            dbcon.closecon();
            clearcontrol();          
        }
        private void clearcontrol()
        {
            txtemail.Text = txtpassword.Text = string.Empty;
        }
    }
}
