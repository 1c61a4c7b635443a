using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LorveRia
{
    public partial class WebForm1 : System.Web.UI.Page
    {
        /// <summary>
        /// Every request to this page, including each refresh or postback, sends one new e-mail;
        /// there is no IsPostBack check here.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // If Send fails, for example on a refused login or an unreachable host, the exception
            // is not caught and the page load fails.
            System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage();
            mail.IsBodyHtml = true;

            // To (E-posta'nın gönderilmesini istediğimiz kişi)
            mail.To.Add("recipient@mail.example");

            //eposta'ya gidecek olan basliksa buraya yazıyoruz
            mail.From = new System.Net.Mail.MailAddress("sender@mail.example", "Hızlı İletişim Formu", System.Text.Encoding.UTF8);
            // The From display name is encoded as UTF-8, which lets its Turkish letters through
            // intact.
            mail.Subject = "Hızlı İletişim Formu";

            //gönderilecek olan mesajı sın etiketleri içerisinde Body kısmında yazılıyor
            mail.Body = "<div class=\"col-lg-12 pb-2\"><div class=\"input-group\">Konu :1</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\">Adı :  2</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\">Soyadı : 3</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\">Mail : 4</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\">Tel : 5</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\">Mesaj : 6</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\">Ulaşım Türü :7</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\"></div></div></div></div></div></div>";
            // IsBodyHtml is already set above; the body is fixed markup, so nothing from the
            // request reaches the mail.
            mail.IsBodyHtml = true;

            //smtp servera bağlanma işlemi gerçekleştiriyon.
            System.Net.Mail.SmtpClient sc = new System.Net.Mail.SmtpClient();

            //smtp serverın bilgileri ile birlikte gelen bilgileri barındırıyor.
            sc.Credentials = new System.Net.NetworkCredential("sender@mail.example", System.Configuration.ConfigurationManager.AppSettings["MailSifresi"]);
            //gonderici  emailine ait password stmp erişim kodudur.

            //E-Posta gönderimi esnasındaki port numarasıdır.
            sc.Port = 587;

            // Port 587 with EnableSsl set makes SmtpClient upgrade the plain connection with
            // STARTTLS before it sends the credentials.
            sc.Host = "smtp.office365.com";
            sc.EnableSsl = true;

            //Mail işlemlerinin gerçekleştirilmesi için kullanılır.
            sc.Send(mail);



        }
    }
}
