using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LorveRia.panel
{
    public partial class panel : System.Web.UI.MasterPage
    {
        // Init: the master's Init runs before the content page's Load, where the panel pages act on
        // their query strings, so nothing runs for a request without a valid sign-in.
        protected void Page_Init(object sender, EventArgs e)
        {
            HttpCookie Cerez = Request.Cookies["moderncerez"];
            // Short-circuit evaluation keeps BiletGecerli from ever being called with a null
            // cookie.
            if (Request.Cookies["moderncerez"] == null || !LorveRia.login.login1.BiletGecerli(Cerez))
            {
                // A cookie without a valid ticket is dropped, else /giris would send it back here.
                Response.Cookies.Add(new HttpCookie("moderncerez") { Expires = DateTime.Now.AddDays(-1) });
                // Redirect(string) ends the response, so the content page never reaches its Load.
                Response.Redirect("/giris");
            }
            else
            {
                // A missing cookie key reads as null, which leaves only the space.
                String AdiSoyadi = Cerez["kullanici_adi"] + " " + Cerez["kullanici_soyadi"];
                String Resim = Cerez["kullanici_resim"];
                KullaniciAdiSoyadi.Text = AdiSoyadi;
                KullaniciResim.Attributes.Add("src", Resim ?? "");
            }
        }
    }
}
