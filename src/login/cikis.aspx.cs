/*
 * Signs the user out: when the sign-in cookie is present, it sends a same-named cookie that has
 * already expired, so the browser drops it, then redirects to the sign-in route.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace LorveRia.login
{
    public partial class cikis : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.Cookies["moderncerez"] != null)
            {
                HttpCookie cerez = new HttpCookie("moderncerez");
                cerez.Expires = DateTime.Now.AddDays(-1);
                Response.Cookies.Add(cerez);
                Response.Redirect("/giris");
            }
        }
    }
}
