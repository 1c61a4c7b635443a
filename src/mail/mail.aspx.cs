/*
 * Turns a stored contact-form or quick-message record into an HTML notification mail and sends it
 * over authenticated SMTP. The record is chosen by the iletisimkodu or hizlimesajkodu query value,
 * and each branch opens the shared connection, reads one row, builds and sends the mail, then
 * redirects back with a success flag. A redirect ends the response, so the second branch is never
 * reached when the first one finds its row. When no row matches, the connection is closed and the
 * page falls through with nothing sent. The SMTP password comes from the MailSifresi app setting.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace LorveRia.mail
{
    public partial class mail : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string connection = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            // One connection object serves both branches, and each branch opens and closes it on
            // its own.
            System.Data.SqlClient.SqlConnection baglanti = new System.Data.SqlClient.SqlConnection(connection);

            

            if (Request.QueryString["iletisimkodu"] != null)
            {
                baglanti.Open();
                System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand("Select * From iletisim_formu Where iletisim_formu_kodu=@iletisim_formu_kodu", baglanti);
                // The code from the URL is passed as a parameter, not spliced into the SQL text.
                sqlCommand.Parameters.Add("@iletisim_formu_kodu", System.Data.SqlDbType.VarChar).Value = Request.QueryString["iletisimkodu"];
                System.Data.SqlClient.SqlDataReader dr = sqlCommand.ExecuteReader();

                // Only the first matching row is used; with none, no mail is sent and control
                // drops to the Close below.
                if (dr.Read())
                {
                    // Subject codes 1 to 4 map to fixed labels; any other value leaves konu empty,
                    // and the body then shows the raw stored code instead, so a stored 7 appears
                    // as 7.
                    string konu = "";

                    if (dr["iletisim_formu_konusu"].ToString() == "1")
                    {
                        konu = "Yardım İsteme";
                    }
                    if (dr["iletisim_formu_konusu"].ToString() == "2")
                    {
                        konu = "Teşekkür";
                    }
                    if (dr["iletisim_formu_konusu"].ToString() == "3")
                    {
                        konu = "Öneri";
                    }
                    if (dr["iletisim_formu_konusu"].ToString() == "4")
                    {
                        konu = "Şikayet";
                    }

                    System.Net.Mail.MailMessage mesaj = new System.Net.Mail.MailMessage();
                    {
                        mesaj.IsBodyHtml = true;
                        // The recipients and the sender are fixed, and the sender's display name
                        // is encoded as UTF-8.
                        mesaj.To.Add("info@company.example");
                        mesaj.To.Add("staff@company.example ");
                        mesaj.From = new System.Net.Mail.MailAddress("forms@company.example", "İletişim Formu", System.Text.Encoding.UTF8);
                        mesaj.Subject = "İletişim Formu";
                        // Links the site's stylesheets and lays each field out in Bootstrap grid
                        // markup; the name, mail, phone and message fields go through HtmlEncode
                        // so they display as text.
                        mesaj.Body = "<link rel=\"stylesheet\" href=\"http://site.example/vendor/bootstrap/css/bootstrap.min.css\" /><link rel = \"stylesheet\" href=\"http://site.example/css/theme.css\" /><link rel =\"stylesheet\" href =\"http://site.example/css/theme-elements.css\"/><link rel=\"stylesheet\" href =\"http://site.example/css/demos/demo-landing.css\" /><div class=\"container py-2\" style=\"box-shadow: 0.1px 0.1px 1px 0.001px;background-color:##f1f1f1;padding:15px\"><div class=\"card\"><div class=\"card-body\"><div class=\"row\"><div class=\"col-lg-12 pb-2\"><div class=\"input-group\"><div class=\"form-control\"> Konusu : <b>" + (konu != "" ? konu : dr["iletisim_formu_konusu"].ToString()) + "</b></div></div></div><br/><div class=\"col-lg-6 pb-2\"><div class=\"input-group\"> İl : " + dr["iletisim_formu_il"].ToString() + "</div></div><br/><div class=\"col-lg-6 pb-2\"><div class=\"input-group\"> İlçe : " + dr["iletisim_formu_ilce"].ToString() + "</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\"> Adsoyad : " + HttpUtility.HtmlEncode(dr["iletisim_formu_adsoyad"].ToString()) + "</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\"> Mail : " + HttpUtility.HtmlEncode(dr["iletisim_formu_mail"].ToString()) + "</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\"> Tel : " + HttpUtility.HtmlEncode(dr["iletisim_formu_tel"].ToString()) + "</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\"> Mesaj : " + HttpUtility.HtmlEncode(dr["iletisim_formu_mesaj"].ToString()) + "</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\"> Ulaşım Türü : " + dr["iletisim_formu_ulasim"].ToString() + "</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\"></div></div></div></div></div></div>";
                        mesaj.IsBodyHtml = true;
                    }
                    // Closed only after the body is built, because the reader's values are read
                    // while the string is assembled; closing the connection also ends the reader.
                    baglanti.Close();
                    System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient();
                    {

                        // Authenticates as the sending account on port 587 with EnableSsl, which
                        // on this port upgrades the session to TLS through STARTTLS.
                        smtp.Credentials = new System.Net.NetworkCredential("forms@company.example", ConfigurationManager.AppSettings["MailSifresi"]);
                        smtp.Port = 587;
                        smtp.Host = "smtp.office365.com";
                        smtp.EnableSsl = true;

                    }
                    // Send is synchronous; if it throws, the redirect below never happens and the
                    // error reaches the request.
                    smtp.Send(mesaj);

                    // Redirect ends the response here, so the later Close and the second branch
                    // are skipped.
                    Response.Redirect("/iletisim-formu?maili=gonderildi");


                }
                // Reached only when no contact-form row matched.
                baglanti.Close();
            }

            // Quick-message branch: the same flow against mesaj_tablosu, with its own subject and
            // a redirect to the home route.
            if (Request.QueryString["hizlimesajkodu"] != null)
            {
                baglanti.Open();
                System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand("Select * From mesaj_tablosu Where mesaj_kodu=@mesaj_kodu", baglanti);
                sqlCommand.Parameters.Add("@mesaj_kodu", System.Data.SqlDbType.VarChar).Value = Request.QueryString["hizlimesajkodu"];
                System.Data.SqlClient.SqlDataReader dr = sqlCommand.ExecuteReader();

                if (dr.Read())
                {
                    System.Net.Mail.MailMessage mesaj = new System.Net.Mail.MailMessage();
                    {
                        mesaj.IsBodyHtml = true;
                        mesaj.To.Add("info@company.example");
                        mesaj.To.Add("staff@company.example");
                        mesaj.From = new System.Net.Mail.MailAddress("forms@company.example", "Hızlı İletişim Formu", System.Text.Encoding.UTF8);
                        mesaj.Subject = "Hızlı İletişim Formu";
                        // The subject here is the stored mesaj_konu text as it stands, with no
                        // code-to-label mapping; the name, surname, mail, phone and message are
                        // HTML-encoded.
                        mesaj.Body = "<link rel=\"stylesheet\" href=\"http://site.example/vendor/bootstrap/css/bootstrap.min.css\" /><link rel = \"stylesheet\" href=\"http://site.example/css/theme.css\" /><link rel =\"stylesheet\" href =\"http://site.example/css/theme-elements.css\"/><link rel=\"stylesheet\" href =\"http://site.example/css/demos/demo-landing.css\" /><div class=\"container py-2\" style=\"box-shadow: 0.1px 0.1px 1px 0.001px;background-color:##f1f1f1;padding:15px\"><div class=\"card\"><div class=\"card-body\"><div class=\"row\"><div class=\"col-lg-12 pb-2\"><div class=\"col-lg-12 pb-2\"><div class=\"input-group\">Konu : " + dr["mesaj_konu"].ToString() + "</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\">Adı : " + HttpUtility.HtmlEncode(dr["mesaj_adi"].ToString()) + "</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\">Soyadı : " + HttpUtility.HtmlEncode(dr["mesaj_soyadi"].ToString()) + "</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\">Mail : " + HttpUtility.HtmlEncode(dr["mesaj_mail"].ToString()) + "</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\">Tel : " + HttpUtility.HtmlEncode(dr["mesaj_tel"].ToString()) + "</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\">Mesaj : " + HttpUtility.HtmlEncode(dr["mesaj_icerik"].ToString()) + "</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\">Ulaşım Türü : " + dr["mesaj_ulasim"].ToString() + "</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\"></div></div></div></div></div></div>";
                        mesaj.IsBodyHtml = true;
                    }
                    baglanti.Close();
                    System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient();
                    {

                        smtp.Credentials = new System.Net.NetworkCredential("forms@company.example", ConfigurationManager.AppSettings["MailSifresi"]);
                        smtp.Port = 587;
                        smtp.Host = "smtp.office365.com";
                        smtp.EnableSsl = true;

                    }
                    smtp.Send(mesaj);

                    Response.Redirect("/anasayfa?mail=gonderildi");
                }
                // Reached only when no message row matched.
                baglanti.Close();
            }
        }
    }
}
