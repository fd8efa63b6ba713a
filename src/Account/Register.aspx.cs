/*
 * Lets a new user register and accepts a return address only if it is a local path. Once the
 * account is created, it signs the user in and redirects to that address, or to the site root.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;

namespace OrderSystem.Account
{
    public partial class Register : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string returnUrl = Request.QueryString["ReturnUrl"];
            RegisterUser.ContinueDestinationPageUrl = IsLocalUrl(returnUrl) ? returnUrl : null;
        }

        private static bool IsLocalUrl(string url)
        {
            if (String.IsNullOrEmpty(url))
            {
                return false;
            }
            string path = url.StartsWith("~/") ? url.Substring(1) : url;
            // Examples: "/Orders" passes, and "~/Orders" becomes "/Orders" and passes. "//host"
            // and "/\host" fail because browsers read them as another server.
            return path.StartsWith("/") && !path.StartsWith("//") && !path.StartsWith("/\\");
        }

        protected void RegisterUser_CreatedUser(object sender, EventArgs e)
        {
            // A non-persistent cookie, so the sign-in lasts only for the browser session.
            FormsAuthentication.SetAuthCookie(RegisterUser.UserName, false /* createPersistentCookie */);

            string continueUrl = RegisterUser.ContinueDestinationPageUrl;
            if (String.IsNullOrEmpty(continueUrl) || !IsLocalUrl(continueUrl))
            {
                continueUrl = "~/";
            }
            Response.Redirect(continueUrl);
        }
    }
}
