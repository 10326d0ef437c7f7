/*
 * Customer menu page. All food_item rows are bound to a repeater on first load. When an item's
 * order command fires, sp_getfood and sp_getuser copy the food row and the customer's row into
 * hidden fields, and orderfood then sends those values, with the session user id, to sp_orderfood
 * as a new order. The hidden fields are the shared state between the lookups and the insert, so
 * both lookups must run before orderfood within the same postback.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace Foodies___Food_order.customer
{
    public partial class ufood : System.Web.UI.Page
    {
        dbconnect dbcon = new dbconnect();
        /// <summary>
        /// Only bindrepeater uses this field; the other methods build their own local commands.
        /// </summary>
        SqlCommand cmd;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                bindrepeater();
            }
        }



        /// <summary>
        /// Requires Session["uid"], because calling ToString on a missing session value throws a
        /// NullReferenceException.
        /// </summary>
        private void getuserdata()
        {
            SqlCommand cmd = new SqlCommand("sp_getuser", dbcon.getcon());
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            // Opening before the parameter is added works, because the parameters are read only
            // when Fill runs the command. The connection stays open after this method; orderfood's
            // opencon then finds it open and its closecon closes it at the end of the click.
            dbcon.opencon();
            cmd.Parameters.AddWithValue("@u_id", Session["uid"].ToString());
            SqlDataAdapter adapter = new SqlDataAdapter(cmd);
            System.Data.DataTable dt = new System.Data.DataTable();
            adapter.Fill(dt);
            // With no matching row, the hidden fields keep the values they held before, such as
            // values posted back with the page.
            if (dt.Rows.Count > 0)
            {
                uidh.Value = dt.Rows[0]["user_id"].ToString();
                unameh.Value = dt.Rows[0]["user_name"].ToString();
                uemailh.Value = dt.Rows[0]["user_email"].ToString();
                umobileh.Value = dt.Rows[0]["user_mobile"].ToString();
                uaddressh.Value = dt.Rows[0]["user_address"].ToString();
            }

        }
        /// <summary>
        /// Follows the same pattern for the food row: the id comes from the clicked item, and the
        /// first row's columns are copied into the food hidden fields.
        /// </summary>
        private void getfooddata(string id)
        {
            SqlCommand cmd = new SqlCommand("sp_getfood", dbcon.getcon());
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            dbcon.opencon();
            cmd.Parameters.AddWithValue("@f_id",id);
            SqlDataAdapter adapter = new SqlDataAdapter(cmd);
            System.Data.DataTable dt = new System.Data.DataTable();
            adapter.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                fidh.Value = dt.Rows[0]["f_id"].ToString();
                fnameh.Value = dt.Rows[0]["f_name"].ToString();
                fimgh.Value = dt.Rows[0]["f_image"].ToString();
                fpriceh.Value = dt.Rows[0]["f_price"].ToString();
            }
        }
        private void orderfood()
        {
            SqlCommand cmd = new SqlCommand("sp_orderfood", dbcon.getcon());
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@user_name", unameh.Value);
            cmd.Parameters.AddWithValue("@user_email", uemailh.Value);
            cmd.Parameters.AddWithValue("@user_mobile", umobileh.Value);
            cmd.Parameters.AddWithValue("@user_address", uaddressh.Value);
            cmd.Parameters.AddWithValue("@user_id", Session["uid"].ToString());
            cmd.Parameters.AddWithValue("@f_id", fidh.Value);
            cmd.Parameters.AddWithValue("@f_name",fnameh.Value);
            cmd.Parameters.AddWithValue("@f_image", fimgh.Value);
            cmd.Parameters.AddWithValue("@f_price", fpriceh.Value);
            dbcon.opencon();
            // One inserted row is reported as added; any other count shows the failure alert.
            if (cmd.ExecuteNonQuery() == 1)
            {
                Response.Write("<script>alert('Food Added to card')</script>");
            }
            else
            {
                Response.Write("<script>alert('Food Added to card Failed..')</script>");
            }
            dbcon.closecon();
        }
        protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if(e.CommandName == "orderf")
            {
                // The argument is split on '&' and only the first part, the food id, is used:
                // "7&Pizza" gives fid "7", and an argument with no '&' is used whole.
                string[] cmddata = e.CommandArgument.ToString().Split('&');
                string fid = cmddata[0];
                getfooddata(fid);
            }




            // The user lookup and the insert run for every command; only the food lookup depends
            // on the command name being "orderf".
            getuserdata();
            orderfood();
        }
        private void bindrepeater()
        {
            // Inline SQL with the default Text command type, unlike the stored procedures used for
            // the single-row lookups.
            cmd = new SqlCommand("select * from food_item", dbcon.getcon());
            dbcon.opencon();
            SqlDataAdapter adapter = new SqlDataAdapter(cmd);
            System.Data.DataTable dt = new System.Data.DataTable();
            adapter.Fill(dt);
            Repeater1.DataSource = dt;
            Repeater1.DataBind();

            dbcon.closecon();
        }
    }
}
