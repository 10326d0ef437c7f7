/*
 * Loads and edits the logged-in customer's profile. On first load, when Session["uid"] exists,
 * sp_getuserdata fills the name, email, mobile and address boxes. One button saves only the
 * address through sp_adduseraddress; the other saves all four fields through sp_updateuserprofile
 * and then reloads them, so the boxes show what the database holds.
 */
using Foodies___Food_order.Models;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace Foodies___Food_order.customer
{
    public partial class userprofile : System.Web.UI.Page
    {
        dbconnect dbcon = new dbconnect();
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without "uid" nothing is loaded and the boxes stay empty, and this path does not
            // touch the session value.
            if (!IsPostBack && Session["uid"] != null)
            {
                getuserdata();
            }
        }
        private void getuserdata()
        {
            SqlCommand cmd = new SqlCommand("sp_getuserdata",dbcon.getcon());
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@u_id",Session["uid"].ToString());
            dbcon.opencon();
            SqlDataAdapter adapter = new SqlDataAdapter(cmd);
            System.Data.DataTable dt = new System.Data.DataTable();
            adapter.Fill(dt);
            // The connection is closed before the results are read; Fill has already copied the
            // rows into the DataTable.
            dbcon.closecon();
            if(dt.Rows.Count > 0)
            {
                txtname.Text = dt.Rows[0]["user_name"].ToString();
                txtemail.Text = dt.Rows[0]["user_email"].ToString();
                txtmobile.Text = dt.Rows[0]["user_mobile"].ToString();
                txtfulladdress.Text = dt.Rows[0]["user_address"].ToString();
            }
            else
            {
                Response.Write("<script>alert('Address added successfully');</script>");
            }
        }

        /// <summary>
        /// Both button handlers call ToString on Session["uid"] directly, so they require a
        /// logged-in session.
        /// </summary>
        protected void btnaddress_Click(object sender, EventArgs e)
        {
            SqlCommand cmd = new SqlCommand("sp_adduseraddress", dbcon.getcon());
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@u_id", Session["uid"].ToString());
            cmd.Parameters.AddWithValue("@u_address", txtfulladdress.Text);

            dbcon.opencon();
            // One affected row counts as success; any other count shows the failure alert.
            if(cmd.ExecuteNonQuery() == 1)
            {
                Response.Write("<script>alert('Address added successfully');</script>");
            }
            else
            {
                Response.Write("<script>alert('Address added failed... try again');</script>");
            }
            dbcon.closecon();
        }

        protected void updateprofilebtn_Click(object sender, EventArgs e)
        {
            SqlCommand cmd = new SqlCommand("sp_updateuserprofile", dbcon.getcon());
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@u_id", Session["uid"].ToString());
            cmd.Parameters.AddWithValue("@u_name", txtname.Text);
            cmd.Parameters.AddWithValue("@u_email", txtemail.Text);
            cmd.Parameters.AddWithValue("@u_mobile", txtmobile.Text);
            cmd.Parameters.AddWithValue("@u_address", txtfulladdress.Text);

            dbcon.opencon();
            if (cmd.ExecuteNonQuery() == 1)
            {
                Response.Write("<script>alert('Profile updated successfully');</script>");
            }
            else
            {
                Response.Write("<script>alert('Profile update failed... try again');</script>");
            }
            // Reloading replaces the boxes with the stored values whether or not the update
            // succeeded. It also closes the connection this handler opened: getuserdata's opencon
            // finds it already open, and its closecon closes it.
            getuserdata();
        }
    }
}
