/*
 * Code-behind for a page whose Page_Load does nothing, so only its markup renders.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LorveRia.complainer
{
    public partial class bad_request : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
