/*
 * Wraps one SQL Server connection per instance, built from the "FoodieDBcon" connection string.
 * Pages create commands on getcon() and put opencon and closecon around their work; both methods
 * check the connection state, so a repeated call does nothing.
 */
using System.Configuration;
using System.Data.SqlClient;
using System.Web;

namespace Foodies___Food_order
{
    public class dbconnect
    {
        SqlConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["FoodieDBcon"].ConnectionString);
        SqlCommand cmd = new SqlCommand();

        public SqlConnection getcon()
        {
            return con;
        }
        public void opencon()
        {
            // Only a Closed connection is opened, so a second opencon in a row does nothing.
            if (con.State == System.Data.ConnectionState.Closed)
            {
                con.Open();
            }
        }
        public void closecon() 
        {
            // Only an Open connection is closed, so calling closecon when no open happened does
            // nothing.
            if (con.State == System.Data.ConnectionState.Open )
            {
                con.Close();
            }
        }
    }
}
