using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LorveRia.login
{
    public partial class login1 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            HttpCookie cerez = Request.Cookies["moderncerez"];
            if (Request.Cookies["moderncerez"]!=null)
            {
                Response.Redirect("/panel");
            }
        }

        protected void GirisYap_ServerClick(object sender, EventArgs e)
        {
            string connection = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglanti = new SqlConnection(connection);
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

            if (dr.Read())
            {
                dr.Close();
                baglanti.Close();

                baglanti.Open();
                SqlCommand selectsq = new SqlCommand("SELECT * FROM kullanici_tablosu WHERE kullanici_mail=@mail AND kullanici_sifre=@kullanici_sifre", baglanti);

                selectsq.Parameters.Add("@mail", SqlDbType.VarChar).Value = MailAdres.Text;
                selectsq.Parameters.Add("@kullanici_sifre", SqlDbType.VarChar).Value = Sifre.Text;


                SqlDataReader veri = selectsq.ExecuteReader();
                if (veri.Read())
                {
                    HttpCookie cerez = new HttpCookie("moderncerez");
                    cerez["kullanici_adi"] = veri["kullanici_adi"].ToString();
                    cerez["kullanici_soyadi"] = veri["kullanici_soyadi"].ToString();
                    cerez["kullanici_mail"] = veri["kullanici_mail"].ToString();
                    cerez["kullanici_resim"] = veri["kullanici_resim"].ToString();
                    cerez["kullanici_kod"] = veri["kullanici_kod"].ToString();

                    cerez.Expires = DateTime.Now.AddMinutes(90);
                    Response.Cookies.Add(cerez);
                    veri.Close();
                    baglanti.Close();
                    Response.Redirect("/panel");
                    return;
                }
                else
                {
                    Uyari.Text = "<div class=\"alert alert-danger text-center border-radius-0\">Şifreniz Hatalı</div>";
                    return;
                }
            }
            else
            {
                Uyari.Text = "<div class=\"alert alert-danger text-center border-radius-0\">Mailiniz Hatalı Yada Bu Mail Adresi Yok</div>";
            }
        }
    }
}
