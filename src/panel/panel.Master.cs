using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LorveRia.panel
{
    public partial class panel : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            HttpCookie Cerez = Request.Cookies["moderncerez"];
            if (Request.Cookies["moderncerez"] == null)
            {
                Response.Redirect("/giris");
            }
            else
            {
                String AdiSoyadi = Cerez["kullanici_adi"] + " " + Cerez["kullanici_soyadi"];
                String Resim = Cerez["kullanici_resim"];
                KullaniciAdiSoyadi.Text = AdiSoyadi;
                KullaniciResim.Attributes.Add("src", Resim ?? "");
            }
        }
    }
}
