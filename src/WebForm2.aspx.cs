/*
 * Public menu page that shows every row from sp_getfooddata in a grid, bound only on the first
 * request. The order button does not record a choice; it only sends the visitor to the customer
 * login page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace Foodies___Food_order
{
    public partial class WebForm2 : System.Web.UI.Page
    {
        dbconnect dbcon = new dbconnect();
        SqlCommand cmd;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Bindgridview();
            }
        }
        void Bindgridview()
        {
            cmd = new SqlCommand("sp_getfooddata", dbcon.getcon());
            cmd.CommandType = System.Data.CommandType.StoredProcedure;

            dbcon.opencon();
            SqlDataAdapter adapter = new SqlDataAdapter(cmd);
            System.Data.DataTable dt = new System.Data.DataTable();
            adapter.Fill(dt);

            GridView1.DataSource = dt;
            GridView1.DataBind();
            dbcon.closecon();
        }

        /// <summary>
        /// The redirect carries no query string, so nothing about the chosen food is passed to the
        /// login page.
        /// </summary>
        protected void btnorder_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/customer/userlogin.aspx");
        }
    }
}
