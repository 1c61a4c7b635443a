/*
 * Drives the master page shared by the front pages. On every load it highlights the navigation
 * link for the current path, shows a confirmation after the quick-contact form is sent, and binds
 * the footer from one fixed footer row. Button1_Click builds an HTML mail from the quick-contact
 * fields, sends it over authenticated SMTP and redirects to /anasayfa?mail=gonderildi. That query
 * string is what makes Page_Load show the confirmation on the next request. The path checks must
 * match the route URLs registered in Global.asax.cs.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Routing;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using System.Net;

namespace LorveRia
{
    public partial class front : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            //ROUTER MASTERDA OLDUĞU İÇİN PAGELOAD İNDE KONTROL EDİYOURUZ , KARŞILAŞTIRMA KISMINA MÜŞTERCİAZI KODLUYORUZ
            if (Request.FilePath == "/anasayfa")
            {
                // Each block below bolds one top-menu anchor and colours it #0088cc when
                // Request.FilePath equals that menu's route URL. The comparison is exact, so paths
                // such as /destek/K1/x or /urunlerimiz/12/klima leave every link plain.
                anasayfa.Style.Add("font-weight", "600");
                anasayfa.Style.Add("color", "#0088cc");
                if (Request.QueryString["mail"] == "gonderildi")
                {
                    // On /anasayfa after a send, this writes a refresh meta tag that reloads
                    // /anasayfa after 5 seconds without the query string. The block below also
                    // matches and runs later, so its success alert overwrites the Uyari text set
                    // here.
                    Uyari.Text = "<div class=\"alert alert-danger text-center border-radius-0\">Mailiniz Gönderildi</div>";
                    deneme.Visible = true;
                    deneme.Text = "<meta http-equiv=\"refresh\" content=\"5; url = /anasayfa\" />";
                }
            }
            if (Request.FilePath == "/hakkimizda" || Request.FilePath == "/haier" || Request.FilePath == "/midea" || Request.FilePath == "/referanslarimiz" || Request.FilePath == "/tanitim-filimleri" || Request.FilePath == "/belgelerimiz")
            {
                kurumsal.Style.Add("font-weight", "600");
                kurumsal.Style.Add("color", "#0088cc");
            }
            if (Request.QueryString["mail"] == "gonderildi")
            {
                // For any page carrying mail=gonderildi, the injected script clicks the element
                // with id autoclick once the window has loaded, and Uyari carries the success
                // alert.
                LoadPage.Text = "<script>window.onload = function () { document.getElementById(\"autoclick\").click();};</script>";
                Uyari.Text = "<div class=\"alert alert-success text-center border-radius-0\">Mesajınız İletildi!</div>";
            }
            if (Request.FilePath == "/urunlerimiz")
            {
                urunlerimiz.Style.Add("font-weight", "600");
                urunlerimiz.Style.Add("color", "#0088cc");
            }
            if (Request.FilePath == "/servis-ve-saticilar")
            {
                servis.Style.Add("font-weight", "600");
                servis.Style.Add("color", "#0088cc");
            }
            if (Request.FilePath == "/haberler")
            {
                haberler.Style.Add("font-weight", "600");
                haberler.Style.Add("color", "#0088cc");
            }
            if (Request.FilePath == "/destek")
            {
                destek.Style.Add("font-weight", "600");
                destek.Style.Add("color", "#0088cc");
            }
            if (Request.FilePath == "/bize-ulasin")
            {
                bizeulasin.Style.Add("font-weight", "600");
                bizeulasin.Style.Add("color", "#0088cc");
            }

            string connstring = System.Configuration.ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglanti = new SqlConnection(connstring);
            baglanti.Open();
            // Only the footer row with footer_id 8 is bound. A failed query or bind is swallowed
            // by the empty catch, and the footer renders empty.
            SqlCommand komutform = new SqlCommand("Select * from footer_table Where footer_id=8", baglanti);
            try
            {
                SqlDataReader drform = komutform.ExecuteReader();
                FooterRepet.DataSource = drform;
                FooterRepet.DataBind();
                drform.Close();
            }
            catch
            {

            }
            finally
            {
                baglanti.Close();
            }
            baglanti.Close();
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            //Ulaşım türü checkbox ile belirleniyor
            string ulasim = "";
            // When both boxes are checked, the telephone text wins because it is assigned last.
            // With neither checked, ulasim stays empty in the mail.
            if (MesajIle.Checked)
            {
                ulasim = "Lütfen Mail İle Ulaşın";
            }
            if (TelefonIle.Checked)
            {
                ulasim = "Lütfen Telefon İle Ulaşın";
            }
            //Mesaj kozunu belirlemek icin dropdown kullanılmıştır
            string Konu = "";
            // The values 1 to 5 each map to a department name. Any other selected value leaves
            // Konu empty.
            if (HizliMesajKonu.SelectedValue == "1")
            {
                Konu = "Muhasebe";
            }
            if (HizliMesajKonu.SelectedValue == "2")
            {
                Konu = "Halkla İlişkiler";
            }
            if (HizliMesajKonu.SelectedValue == "3")
            {
                Konu = "Proje";
            }
            if (HizliMesajKonu.SelectedValue == "4")
            {
                Konu = "Satış";
            }
            if (HizliMesajKonu.SelectedValue == "5")
            {
                Konu = "Bayi";
            }
            //Mailn hangı adrese gidecegi hangı konuda gidecegi belirlendi
            MailMessage ePosta = new MailMessage();
            ePosta.IsBodyHtml = true;
            ePosta.To.Add("iletisim@firma.example");
            ePosta.From = new MailAddress("form@firma.example", "Hızlı İletişim Formu", System.Text.Encoding.UTF8);
            ePosta.Subject = "Hızlı İletişim Formu";
            // The user-typed fields go through HttpUtility.HtmlEncode before they are placed in
            // the HTML body, so markup typed into the form arrives as text. Konu and ulasim are
            // inserted as they are, since they only ever hold the fixed strings above.
            ePosta.Body = "<div class=\"col-lg-12 pb-2\"><div class=\"input-group\">Konu : " + Konu + "</div></div><br/>" + "<div class=\"col-lg-12 pb-2\"><div class=\"input-group\">Adı : " + HttpUtility.HtmlEncode(HizliMesajAdiniz.Text) + "</div></div><br/>"+ "<div class=\"col-lg-12 pb-2\"><div class=\"input-group\">Soyadı : " + HttpUtility.HtmlEncode(HizliMesajSoyadiniz.Text) + "</div></div><br/>"+ "<div class=\"col-lg-12 pb-2\"><div class=\"input-group\">Mail : " + HttpUtility.HtmlEncode(HizliMesajMail.Text) + "</div></div><br/>"+ "<div class=\"col-lg-12 pb-2\"><div class=\"input-group\">Tel : " + HttpUtility.HtmlEncode(HizliTelefon.Text)  + "</div></div><br/>" + "<div class=\"col-lg-12 pb-2\"><div class=\"input-group\">Mesaj : " + HttpUtility.HtmlEncode(HizliMesajIcerik.InnerText) +  "</div></div><br/>" +  "<div class=\"col-lg-12 pb-2\"><div class=\"input-group\">Ulaşım Türü : " + ulasim + "</div></div><br/>" + "<div class=\"col-lg-12 pb-2\"><div class=\"input-group\"></div></div></div></div></div></div>" ;
            ePosta.IsBodyHtml = true;
            System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient();
            // The SMTP password is read from the MailSifresi app setting. Port 587 with EnableSsl
            // upgrades the connection through STARTTLS, and TargetName sets the service principal
            // name used for authentication.
            smtp.Credentials = new System.Net.NetworkCredential("form@firma.example", System.Configuration.ConfigurationManager.AppSettings["MailSifresi"]);
            smtp.Port = 587;
            smtp.TargetName = "STARTTLS/smtp.office365.com";
            smtp.Host = "smtp.office365.com";
            smtp.EnableSsl = true;
            // Send is synchronous. If it throws, the redirect is skipped and the exception leaves
            // the handler, so the confirmation appears only after a successful send.
            smtp.Send(ePosta);
            Response.Redirect("/anasayfa?mail=gonderildi");
        }
        protected void button_ServerClick(object sender, EventArgs e)
        {
        }
    }
}
