/*
 * Adds a food item from the admin form. The uploaded file's extension is checked against a list of
 * image types, the file is saved under the site's food image folder, and a stored procedure
 * inserts the item with that saved path. The page's one dbconnect connection is opened just before
 * the insert and closed after it, and then the form is cleared.
 */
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
        /// <summary>
        /// Each page instance gets its own dbconnect, and the command, opencon and closecon all act
        /// on its single connection.
        /// </summary>
        dbconnect dbcon = new dbconnect();
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void addbtn_Click(object sender, EventArgs e)
        {
            string imgname = Path.GetFileName(foodimgupload.PostedFile.FileName);
            string[] imgtypes = { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".webp" };
            // The extension is compared in lower case, so "Pizza.PNG" gives ".png", which is found
            // at index 2 and accepted, while "menu.pdf" gives -1 and stops with an alert before
            // anything is saved.
            if (Array.IndexOf(imgtypes, Path.GetExtension(imgname).ToLowerInvariant()) < 0)
            {
                Response.Write("<script>alert('Choose a jpg, png, gif, bmp or webp image... try again');</script>");
                return;
            }
            foodimgupload.SaveAs(Server.MapPath("~/food image/" + imgname));
            // The database receives this app-relative path, not the physical path returned by
            // MapPath.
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
            // Only exactly one affected row counts as success; any other count shows the failure
            // alert.
            if (cmd.ExecuteNonQuery() == 1)
            {
                Response.Write("<script>alert('Food added successfully');</script>");
            }
            else
            {
                Response.Write("<script>alert('Food added failed... try again');</script>");
            }
            dbcon.closecon();
            clearcontrol();
        }
        private void clearcontrol()
        {
            txtfoodname.Text = txtfooddetails.Text = foodcatdropdown.SelectedValue = txtfoodprice.Text = string.Empty;
            foodimgupload.PostedFile.InputStream.Dispose();
        }
    }
}
