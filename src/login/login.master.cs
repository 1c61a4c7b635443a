/*
 * Master page that redirects any request carrying the sign-in cookie to the panel; only whether
 * the cookie exists is checked, not what it holds.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LorveRia.login
{
    public partial class login : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.Cookies["moderncerez"] != null)
            {
                Response.Redirect("/panel");

            }
        }
    }
}
