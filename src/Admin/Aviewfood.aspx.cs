/*
 * Lists every food row returned by sp_getfooddata in a grid. Binding happens only on the first
 * request, so postbacks do not query again.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using Foodies___Food_order.Models;

namespace Foodies___Food_order.Admin
{
    public partial class Aviewfood : System.Web.UI.Page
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
            // Fill leaves an already open connection open, so closecon below is what closes the
            // connection that opencon opened.
            adapter.Fill(dt);

            GridView1.DataSource = dt;
            GridView1.DataBind();
            dbcon.closecon();
        }
    }
}
