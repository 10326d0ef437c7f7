/*
 * Checks an admin ID and password through the sp_adminlogin stored procedure. When rows come back,
 * the first column is stored as Session["Aid"] with role "Admin" and the browser goes to the admin
 * home page; otherwise an alert is written and both boxes are cleared.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Foodies___Food_order.Admin
{
    public partial class Adminlogin : System.Web.UI.Page
    {
        dbconnect dbcon = new dbconnect();
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnadlogin_Click(object sender, EventArgs e)
        {
            SqlCommand cmd = new SqlCommand("sp_adminlogin", dbcon.getcon());
            cmd.CommandType = System.Data.CommandType.StoredProcedure;

            cmd.Parameters.AddWithValue("@a_id",txtadminid.Text);
            cmd.Parameters.AddWithValue("@a_pass",txtpassword.Text);

            dbcon.opencon();
            SqlDataReader dr = cmd.ExecuteReader();

            if (dr.HasRows)
            {
                // If several rows come back, each one overwrites the session values, so the last
                // row's first column is the one kept.
                while (dr.Read())
                {
                    Session["role"] = "Admin";
                    Session["Aid"] = dr.GetValue(0).ToString();
                }

                dr.Close();
                dbcon.closecon();
                // Response.Redirect(string) ends the response, so the close and clear steps after
                // the if block run only when the login fails.
                Response.Redirect("~/Admin/Adminhome.aspx");
            }
            else
            {
                Response.Write("<script>alert('Invalid ID Or Password... try again');</script>");
            }
            dr.Close();
            dbcon.closecon();
            clearcontrol();
        }
        private void clearcontrol()
        {
            txtadminid.Text = txtpassword.Text = string.Empty;
        }
    }
}
