using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LorveRia.login
{
    public partial class login1 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the presence of the cookie is tested here, not its ticket.
            if (Request.Cookies["moderncerez"]!=null)
            {
                Response.Redirect("/panel");
            }
        }

        protected void GirisYap_ServerClick(object sender, EventArgs e)
        {
            string connection = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglanti = new SqlConnection(connection);
            // Empty fields are rejected before any connection is opened.
            if (MailAdres.Text == "")
            {
                Uyari.Text = "<div class=\"alert alert-danger text-center border-radius-0\">Mail Alanı Boş</div>";
                return;
            }
            if (Sifre.Text == "")
            {
                Uyari.Text = "<div class=\"alert alert-danger text-center border-radius-0\">Şifre Alanı Boş</div>";
                return;
            }

            baglanti.Open();
            SqlCommand checkon = new SqlCommand("SELECT * FROM kullanici_tablosu WHERE kullanici_mail=@mail", baglanti);

            checkon.Parameters.Add("@mail", SqlDbType.VarChar).Value = MailAdres.Text;


            SqlDataReader dr = checkon.ExecuteReader();

            // The first query only fetches the stored "salt:hash" so the typed password can be
            // hashed under the same salt.
            if (dr.Read())
            {
                string kayitliSifre = dr["kullanici_sifre"].ToString();
                // The reader is closed and the connection reopened because a connection holds one
                // open reader at a time.
                dr.Close();
                baglanti.Close();

                baglanti.Open();
                SqlCommand selectsq = new SqlCommand("SELECT * FROM kullanici_tablosu WHERE kullanici_mail=@mail AND kullanici_sifre=@kullanici_sifre", baglanti);

                selectsq.Parameters.Add("@mail", SqlDbType.VarChar).Value = MailAdres.Text;
                selectsq.Parameters.Add("@kullanici_sifre", SqlDbType.VarChar).Value = SifreOzeti(Sifre.Text, kayitliSifre);


                SqlDataReader veri = selectsq.ExecuteReader();
                if (veri.Read())
                {
                    HttpCookie cerez = new HttpCookie("moderncerez");
                    cerez["kullanici_adi"] = veri["kullanici_adi"].ToString();
                    cerez["kullanici_soyadi"] = veri["kullanici_soyadi"].ToString();
                    cerez["kullanici_mail"] = veri["kullanici_mail"].ToString();
                    cerez["kullanici_resim"] = veri["kullanici_resim"].ToString();
                    cerez["kullanici_kod"] = veri["kullanici_kod"].ToString();
                    // The ticket is named by the user code and lasts 90 minutes, matching the
                    // cookie expiry; BiletGecerli compares that name with the cookie's code.
                    cerez["bilet"] = FormsAuthentication.Encrypt(new FormsAuthenticationTicket(veri["kullanici_kod"].ToString(), false, 90));

                    cerez.Expires = DateTime.Now.AddMinutes(90);
                    // Sent only with requests from the site's own pages, so a link or form on another site can't act in
                    // the panel; the attribute rides on the path, as Mono's HttpCookie has no SameSite property.
                    cerez.Path = "/; SameSite=Strict";
                    Response.Cookies.Add(cerez);
                    veri.Close();
                    baglanti.Close();
                    // Redirect ends the request, so everything must be closed before it.
                    Response.Redirect("/panel");
                    return;
                }
                else
                {
                    veri.Close();
                    baglanti.Close();
                    Uyari.Text = "<div class=\"alert alert-danger text-center border-radius-0\">Şifreniz Hatalı</div>";
                    return;
                }
            }
            else
            {
                dr.Close();
                baglanti.Close();
                Uyari.Text = "<div class=\"alert alert-danger text-center border-radius-0\">Mailiniz Hatalı Yada Bu Mail Adresi Yok</div>";
            }
        }

        // A password is stored as "salt:hash", the hash being PBKDF2 (SHA-256) of the password with that salt;
        // this gives the stored form of the typed password under the salt of the stored one.
        static string SifreOzeti(string sifre, string kayitliSifre)
        {
            // With no ':' the whole value is taken as salt; a non-Base64 salt makes
            // FromBase64String throw.
            string tuz = kayitliSifre.Split(':')[0];
            using (Rfc2898DeriveBytes ozet = new Rfc2898DeriveBytes(sifre, Convert.FromBase64String(tuz), 100000, HashAlgorithmName.SHA256))
            {
                // 32 hash bytes give 44 Base64 characters after the colon.
                return tuz + ":" + Convert.ToBase64String(ozet.GetBytes(32));
            }
        }

        // The panel takes the sign-in cookie only with a valid, unexpired ticket for the same user code,
        // encrypted and signed with the site's machine key.
        public static bool BiletGecerli(HttpCookie cerez)
        {
            try
            {
                FormsAuthenticationTicket bilet = FormsAuthentication.Decrypt(cerez["bilet"]);
                // The name check ties the ticket to the code field, so an edited code fails.
                return bilet != null && !bilet.Expired && bilet.Name == cerez["kullanici_kod"];
            }
            catch (Exception)
            {
                // A missing, tampered or foreign ticket makes Decrypt throw; it counts as invalid.
                return false;
            }
        }
    }
}
