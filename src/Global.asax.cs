/*
 * Hooks for application start and end, unhandled errors and session start and end; every handler
 * is empty, so none changes request processing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;

namespace OrderSystem
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
        }

        protected void Application_End(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Because this is empty, unhandled errors get ASP.NET's default error handling.
        /// </summary>
        protected void Application_Error(object sender, EventArgs e)
        {
        }

        protected void Session_Start(object sender, EventArgs e)
        {
        }

        protected void Session_End(object sender, EventArgs e)
        {
        }
    }
}
