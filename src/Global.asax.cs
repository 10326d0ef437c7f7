/*
 * Application class whose start handler is empty, so no application-wide setup runs at startup.
 */
using System;
using System.Web;
using System.Web.SessionState;

namespace Foodies___Food_order
{
    public class Global : System.Web.HttpApplication
    {

        protected void Application_Start(object sender, EventArgs e)
        {

        }
    }
}
