/*
 * Code-behind for the site master page; its load handler is empty and adds no behaviour.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace OrderSystem
{
    public partial class SiteMaster : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
