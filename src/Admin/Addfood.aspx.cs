using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;

namespace Foodies___Food_order.Admin
{
    public partial class Addfood : System.Web.UI.Page
    {
        dbconnect dbcon = new dbconnect();
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void addbtn_Click(object sender, EventArgs e)
        {
            string imgname = Path.GetFileName(foodimgupload.PostedFile.FileName);
            foodimgupload.SaveAs(Server.MapPath("~/food image/" + imgname));
            String imgpath = "~/food image/" + imgname;

            SqlCommand cmd = new SqlCommand("sp_addfood",dbcon.getcon());
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@f_name",txtfoodname.Text);
            cmd.Parameters.AddWithValue("@f_detailes",txtfooddetails.Text);
            cmd.Parameters.AddWithValue("@f_category",foodcatdropdown.SelectedValue);
            cmd.Parameters.AddWithValue("@f_image",imgpath);
            cmd.Parameters.AddWithValue("@f_price",txtfoodprice.Text);

            dbcon.opencon();
            if (cmd.ExecuteNonQuery() == 1)
            {
                Response.Write("<script>alert('Food added successfully');</script>");
            }
            else
            {
                Response.Write("<script>alert('Food added failed... try again');</script>");
            }
            clearcontrol();
        }
        private void clearcontrol()
        {
            txtfoodname.Text = txtfooddetails.Text = foodcatdropdown.SelectedValue = txtfoodprice.Text = string.Empty;
            foodimgupload.PostedFile.InputStream.Dispose();
        }
    }
}
