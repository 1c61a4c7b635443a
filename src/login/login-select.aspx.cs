/*
 * Code-behind for a page whose Page_Load is empty, so only its markup is shown.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace LorveRia.login
{
    public partial class login_select : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
