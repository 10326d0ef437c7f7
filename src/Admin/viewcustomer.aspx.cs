/*
 * Lists customers from user_master in a grid on first load using an inline select of five columns,
 * then relabels the header cells in column order.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace Foodies___Food_order.Admin
{
    public partial class viewcustomer : System.Web.UI.Page
    {
        dbconnect dbcon = new dbconnect();
        protected void Page_Load(object sender, EventArgs e)
        {
            if(!IsPostBack)
            {
                bindgridview();
                gridviewheader();
            }
        }
        private void bindgridview()
        {
            // user_password is not selected, so the grid has five columns that match the labels
            // set below one to one: 0 id, 1 name, 2 email, 3 mobile, 4 address.
            SqlCommand cmd = new SqlCommand("  select user_id,user_name,user_email,user_mobile,user_address from user_master", dbcon.getcon());
            dbcon.opencon();
            SqlDataAdapter adapter = new SqlDataAdapter(cmd);
            System.Data.DataTable dt = new System.Data.DataTable();
            adapter.Fill(dt);
            GridView1.DataSource = dt;
            GridView1.DataBind();
            dbcon.closecon();
        }
        private void gridviewheader()
        {
            // Relabelling is skipped when the query returns no rows, so HeaderRow is only touched
            // when the grid has data.
            if (GridView1.Rows.Count > 0)
            {
                GridView1.HeaderRow.Cells[0].Text = "Customer Id";
                GridView1.HeaderRow.Cells[1].Text = "Customer Name";
                GridView1.HeaderRow.Cells[2].Text = "Customer Email";
                GridView1.HeaderRow.Cells[3].Text = "Customer Mobile";
                GridView1.HeaderRow.Cells[4].Text = "Customer Address";
            }
        }
    }
}
