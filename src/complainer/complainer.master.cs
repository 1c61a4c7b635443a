/*
 * Master page with no load logic; the form and content placeholder are declared in its partial
 * designer class.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace LorveRia.complainer
{
    public partial class complainer : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
