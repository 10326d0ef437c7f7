/*
 * Shows all orders from sp_vieworder in a grid on first load, then replaces the generated header
 * texts with readable labels.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace Foodies___Food_order.Admin
{
    public partial class Vieworder : System.Web.UI.Page
    {
        dbconnect dbcon = new dbconnect();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Header renaming must come after binding, because HeaderRow is created by
                // DataBind.
                bindgridview();
                gridviewheader();
            }
        }
        void bindgridview()
        {
            // No CommandType is set, so the procedure name is sent as command text; SQL Server
            // runs a batch that is a lone procedure name as a call to that procedure.
            SqlCommand cmd = new SqlCommand("sp_vieworder",dbcon.getcon());
            dbcon.opencon();
            SqlDataAdapter adapter = new SqlDataAdapter(cmd);
            System.Data.DataTable dt = new System.Data.DataTable();
            adapter.Fill(dt);
            GridView.DataSource = dt;
            GridView.DataBind();
            dbcon.closecon();

        }

        private void gridviewheader()
        {
            // Renaming is skipped when no rows come back. Otherwise the first six columns are
            // labelled in the order id, name, mobile, address, food name, price.
            if(GridView.Rows.Count > 0)
            {
                GridView.HeaderRow.Cells[0].Text = "Customer Id";
                GridView.HeaderRow.Cells[1].Text = "Customer Name";
                GridView.HeaderRow.Cells[2].Text = "Customer Mobile";
                GridView.HeaderRow.Cells[3].Text = "Customer Address";
                GridView.HeaderRow.Cells[4].Text = "Food Name";
                GridView.HeaderRow.Cells[5].Text = "Food Price";
            }
        }
    }
}
