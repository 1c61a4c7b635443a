/*
 * Serves the contact area as one page with four sections chosen by the request path: a list of
 * company contacts, a general contact form, a service/dealer application form and a job
 * application form. Page_Load sets the SEO metadata, fills the province lists on the first
 * request, shows the section for the path and turns a query-string flag into a success alert. Each
 * province list has a Load handler that fills its districts on the first request and a
 * SelectedIndexChanged handler that refills them later. The contact form is stored in the database
 * and passed to a mail page, while both applications are emailed with the uploaded document
 * attached.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;
using System.Configuration;
using System.Net.Mail;
using System.Net;
using System.IO;
using System.Text;

namespace LorveRia
{
    public partial class bize_ulasin : System.Web.UI.Page
    {
        /// <summary>
        /// Runs on every request, postbacks included, before the Load handlers of the province
        /// lists, which depend on the lists it binds here.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            string BaglantiCumlesi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(BaglantiCumlesi);
            baglan.Open();

            // Reads the SEO row whose seo_sayfasi_id is 7; the integer is sent as a VarChar
            // parameter and compared by the database.
            SqlCommand komut = new SqlCommand("Select * From  seo_tablosus Where seo_sayfasi_id=@seo_sayfasi_id", baglan);
            komut.Parameters.Add("@seo_sayfasi_id", SqlDbType.VarChar).Value = 7;
            SqlDataReader dr1 = komut.ExecuteReader();
            // With no matching row the title, description and keywords stay as declared in the
            // markup.
            if (dr1.Read())
            {
                Page.Title = dr1["seo_sayfa_text"].ToString() + "-" + dr1["seo_baslik"].ToString();
                Page.MetaDescription = dr1["seo_aciklama"].ToString();
                Page.MetaKeywords = dr1["seo_key"].ToString();
                dr1.Close();
            }
            baglan.Close();
            // Provinces are bound only on the first request; on postbacks the lists keep their
            // items and selection from view state, so a rebind here would reset the user's choice.
            if (!IsPostBack)
            {
                SqlCommand iller = new SqlCommand("Select id, sehir from iller", baglan);
                try
                {
                    baglan.Open();
                    // The list binds straight from the open reader, so the reader must stay open
                    // until DataBind returns; any failure is swallowed and leaves the list
                    // unbound.
                    SqlDataReader dr = iller.ExecuteReader();
                    SersatIl.DataSource = dr;
                    SersatIl.DataValueField = "id";
                    SersatIl.DataTextField = "sehir";
                    SersatIl.DataBind();

                    dr.Close();
                }
                catch
                {

                }
                finally
                {
                    baglan.Close();
                }

                // A second query is needed because a data reader is forward-only and cannot feed
                // another binding once it has been read to the end.
                SqlCommand iller1 = new SqlCommand("Select id, sehir from iller", baglan);
                try
                {
                    baglan.Open();
                    SqlDataReader dr = iller1.ExecuteReader();
                    IkIl.DataSource = dr;
                    IkIl.DataValueField = "id";
                    IkIl.DataTextField = "sehir";
                    IkIl.DataBind();

                    dr.Close();
                }
                catch
                {

                }
                finally
                {
                    baglan.Close();
                }
            }
            //Iletisim
            if (Request.FilePath == "/bize-ulasin" || Request.FilePath == "/bize-ulasin.aspx")
            {
                // The legacy paths are sent to the relative URL "iletisim"; Response.Redirect ends
                // the response here, so none of the section blocks below run for them.
                Response.Redirect("iletisim");
            }
            if (Request.FilePath == "/iletisim")
            {
                Iletisim.Visible = true; // ıd sini html taginne kullanmama gerek kalmıyor
                // Each section block marks its own nav item active and bolds its link, so only the
                // tab for the current path is highlighted.
                IletisimSection.Attributes.Add("class", "nav-item active");
                iletisimatt.Style.Add("font-weight", "600");
                baglan.Open();
                // Only companies with firma_durumu equal to 1 are listed.
                SqlCommand IletisimFirma = new SqlCommand("SELECT * FROM iletisim_tablosu where firma_durumu=1", baglan);
                try
                {
                    SqlDataReader dr = IletisimFirma.ExecuteReader();
                    IletisimFirmalar.DataSource = dr;
                    IletisimFirmalar.DataBind();

                    dr.Close();
                }
                catch
                {
                }
                finally
                {
                    baglan.Close();
                }
                baglan.Close();
                // After binding, each repeater item is revisited to hide the contact fields that
                // are empty; the company id is read back from the item's FirmaID label.
                foreach (RepeaterItem item in IletisimFirmalar.Items)
                {
                    HtmlControl phone01 = item.FindControl("phone01") as HtmlControl;
                    HtmlControl phone02 = item.FindControl("phone02") as HtmlControl;
                    HtmlControl phone03 = item.FindControl("phone03") as HtmlControl;
                    HtmlControl fax = item.FindControl("fax") as HtmlControl;
                    HtmlControl adress = item.FindControl("adress") as HtmlControl;
                    HtmlControl divempty = item.FindControl("divempty") as HtmlControl;
                    HtmlControl adresyukseligi = item.FindControl("adresyukseligi") as HtmlControl;
                    Label FirmaID = item.FindControl("FirmaID") as Label;
                    baglan.Open();

                    // Runs one query per listed company, looking its row up again by firma_id.
                    SqlCommand numara = new SqlCommand("Select * From iletisim_tablosu Where firma_id=@firma_id ", baglan);
                    numara.Parameters.Add("@firma_id", SqlDbType.VarChar).Value = FirmaID.Text;
                    SqlDataReader dr2 = numara.ExecuteReader();
                    if (dr2.Read())
                    {
                        // A NULL column reads as DBNull, whose ToString is an empty string, so
                        // both NULL and '' hide the field.
                        if (dr2["firma_tel_01"].ToString().Length < 1)
                        {
                            phone01.Visible = false;

                        }


                        if (dr2["firma_tel_02"].ToString().Length < 1)
                        {
                            phone02.Visible = false;

                        }

                        if (dr2["firma_tel_03"].ToString().Length < 1)
                        {
                            phone03.Visible = false;

                        }

                        if (dr2["firma_fax"].ToString().Length < 1)
                        {
                            fax.Visible = false;

                        }
                        // Without an address the address block and its spacer are hidden and the
                        // container is pinned to 50px high.
                        if (dr2["firma_adresi"].ToString().Length < 1)
                        {
                            adress.Visible = false;
                            divempty.Visible = false;
                            adresyukseligi.Style.Add("height", "50px");
                        }
                    }
                    // Closing the connection on each pass is what lets the Open at the top of the
                    // next pass succeed; opening a connection that is already open throws.
                    baglan.Close();
                }
                
             }  //Iletisim
            // The general contact form; its province list is bound only on this path.
            if (Request.FilePath == "/iletisim-formu")
            {
                IletisimFormu.Visible = true;//ıd sini html taginne kullanmama gerek kalmıyor
                IletisimFormSection.Attributes.Add("class", "nav-item active");
                iletisimformatt.Style.Add("font-weight", "600");
                if (!IsPostBack)
                {
                    SqlCommand iller = new SqlCommand("Select id, sehir from iller", baglan);
                    try
                    {
                        baglan.Open();
                        SqlDataReader dr = iller.ExecuteReader();
                        IletisimIl.DataSource = dr;
                        IletisimIl.DataValueField = "id";
                        IletisimIl.DataTextField = "sehir";
                        IletisimIl.DataBind();

                        dr.Close();
                    }
                    catch
                    {

                    }
                    finally
                    {
                        baglan.Close();
                    }
                }
                // A "maili=gonderildi" query value shows a success alert. Uyari is a Label, so the
                // HTML in its text is rendered as markup.
                if (Request.QueryString["maili"] == "gonderildi")
                {
                    Uyari.Text = "<div class=\"alert alert-success text-center\">Mail Başarılı Şekilde Gönderildi!</div>";
                }
            }


            //Iletisim formu Bitimi ıd si
            if (Request.FilePath == "/yetkili-servis-satici-basvurusu")
            {
                YetkiliServisFormu.Visible = true;// ıd sini html taginne kullanmama gerek kalmıyor
                ServisSaticiSection.Attributes.Add("class", "nav-item active");
                yetkiliatt.Style.Add("font-weight", "600");
                // Same pattern for the application form, keyed on "sersatmail"; the redirect at
                // the end of ServisBasvur_ServerClick adds this flag.
                if (Request.QueryString["sersatmail"] == "gonderildi")
                {
                    Uyari.Text = "<div class=\"alert alert-success text-center border-radius-0\">Mail Başarılı Şekilde Gönderildi!</div>";
                }
            }  //Yetkili Formu idsi
            if (Request.FilePath == "/insan-kaynaklari")
            {
                InsanKaynaklari.Visible = true;// ıd sini html taginne kullanmama gerek kalmıyor
                IkSection.Attributes.Add("class", "nav-item active");
                ikatt.Style.Add("font-weight", "600");
                // Same pattern for the job form, keyed on "ikmail", which isbasvurus_ServerClick
                // adds in its redirect.
                if (Request.QueryString["ikmail"] == "gonderildi")
                {
                    Uyari.Text = "<div class=\"alert alert-success text-center border-radius-0\">Mail Başarılı Şekilde Gönderildi!</div>";
                }
            }
        }

        /// <summary>
        /// Selecting the item whose value is "6" shows the diger container and highlights the
        /// Diğerkonu box; any other value hides it again.
        /// </summary>
        protected void IletisimKonu_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IletisimKonu.SelectedValue == "6")
            {
                diger.Visible = true;
                Diğerkonu.Style.Add("border-color", "#0088cc");
                Diğerkonu.Style.Add("background-color", "aliceblue");

            }
            else
            {
                diger.Visible = false;
            }
        }
        /// <summary>
        /// Refills the contact form's districts for the newly chosen province, filtering ilceler by
        /// sehirid.
        /// </summary>
        protected void IletisimIl_SelectedIndexChanged(object sender, EventArgs e)
        {

            string BaglantiCumlesi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(BaglantiCumlesi);

            // Clearing first means a failed query, which the catch swallows, leaves an empty list
            // instead of the previous province's districts.
            IletisimIlce.Items.Clear();

            SqlCommand ilceler = new SqlCommand("Select id, ilceadi from ilceler Where sehirid=@sehirid", baglan);
            ilceler.Parameters.AddWithValue("@sehirid", IletisimIl.SelectedItem.Value);
            try
            {
                baglan.Open();
                SqlDataReader dr = ilceler.ExecuteReader();
                IletisimIlce.DataSource = dr;
                IletisimIlce.DataValueField = "id";
                IletisimIlce.DataTextField = "ilceadi";
                IletisimIlce.DataBind();

                dr.Close();
            }
            catch
            {

            }
            finally
            {
                baglan.Close();
            }
        }
        /// <summary>
        /// Because the page's Load runs before its child controls' Load, IletisimIl has already
        /// been bound by Page_Load when this runs, and SelectedItem is its first province.
        /// </summary>
        protected void IletisimIl_Load(object sender, EventArgs e)
        {
            // A postback keeps the chosen district; IletisimIl_SelectedIndexChanged rebinds the list for a new province.
            if (IsPostBack) return;

            string BaglantiCumlesi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(BaglantiCumlesi);

            SqlCommand ilceler = new SqlCommand("Select id, ilceadi from ilceler Where sehirid=@sehirid", baglan);
            ilceler.Parameters.AddWithValue("@sehirid", IletisimIl.SelectedItem.Value);
            try
            {
                baglan.Open();
                SqlDataReader dr = ilceler.ExecuteReader();
                IletisimIlce.DataSource = dr;
                IletisimIlce.DataValueField = "id";
                IletisimIlce.DataTextField = "ilceadi";
                IletisimIlce.DataBind();

                dr.Close();
            }
            catch
            {

            }
            finally
            {
                baglan.Close();
            }
        }

        /// <summary>
        /// Stores the contact form as a row, then hands over to the mail page, which is given only
        /// the generated code.
        /// </summary>
        protected void IletisimGonder_ServerClick(object sender, EventArgs e)
        {

            string BaglantiCumlesi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(BaglantiCumlesi);
            // Ticks count 100 ns steps, so /10 gives microseconds and % 1000000000 keeps the last
            // nine digits; e.g. ticks 12345678901234567 → 1234567890123456 → 890123456. The d9
            // format pads with leading zeros (42 → "000000042"). The value repeats every 1000
            // seconds.
            long kodSayisi = DateTime.Now.Ticks / 10 % 1000000000;
            string iletisimKodu = string.Format("{0:d9}", kodSayisi);

            string UlaşmaŞekli1 = "";
            // If both boxes are ticked, the phone text wins because it is assigned last; with
            // neither ticked an empty string is stored.
            if (IletisimMailUlas.Checked)
            {
                UlaşmaŞekli1 = "Lütfen Mail İle Ulaşın";
            }
            if (IletisimTelUlas.Checked)
            {
                UlaşmaŞekli1 = "Lütfen Telefon İle Ulaşın";
            }

            // Open and the insert sit outside any try block, so a database error propagates out of
            // this handler.
            baglan.Open();
            {
                SqlCommand komut = new SqlCommand("INSERT INTO iletisim_formu (iletisim_formu_konusu, iletisim_formu_il, iletisim_formu_ilce, iletisim_formu_adsoyad, iletisim_formu_mail , iletisim_formu_tel , iletisim_formu_mesaj, iletisim_formu_ulasim, iletisim_formu_kodu )VALUES(@iletisim_formu_konusu, @iletisim_formu_il, @iletisim_formu_ilce, @iletisim_formu_adsoyad, @iletisim_formu_mail , @iletisim_formu_tel , @iletisim_formu_mesaj, @iletisim_formu_ulasim, @iletisim_formu_kodu )", baglan);      //yukardaki alanlar tabloda olmalı
                // The row stores the display texts of the subject, province and district, not
                // their ids.
                komut.Parameters.AddWithValue("@iletisim_formu_konusu", IletisimKonu.SelectedItem.Text);
                komut.Parameters.AddWithValue("@iletisim_formu_il", IletisimIl.SelectedItem.Text);
                komut.Parameters.AddWithValue("@iletisim_formu_ilce", IletisimIlce.SelectedItem.Text);
                komut.Parameters.AddWithValue("@iletisim_formu_adsoyad", IletisimAd.Text);
                komut.Parameters.AddWithValue("@iletisim_formu_mail", IletisimMail.Text);
                komut.Parameters.AddWithValue("@iletisim_formu_tel", IletisimTel.Text);
                komut.Parameters.AddWithValue("@iletisim_formu_mesaj", IletisimMesaj.InnerText);
                komut.Parameters.AddWithValue("@iletisim_formu_ulasim", UlaşmaŞekli1);
                komut.Parameters.AddWithValue("@iletisim_formu_kodu", iletisimKodu);
                komut.ExecuteNonQuery();
                baglan.Close();


                // The code is the only link between the stored row and the mail page.
                Response.Redirect("mail/mail.aspx?iletisimkodu=" + iletisimKodu + "");


            }
        }

        /// <summary>
        /// Checks that a file is present, then its size, then its extension; each failure writes an
        /// alert into Uyari, and nothing is saved or mailed.
        /// </summary>
        protected void ServisBasvur_ServerClick(object sender, EventArgs e)
        {
            // A fresh GUID names the saved copy, so the uploader's file name is never used as a
            // path on disk.
            string belgeAdi = Guid.NewGuid().ToString();

            if (SersatBelge.HasFile)
            {
                // 4194304 bytes is 4 × 1024 × 1024; the comparison is strict, so a file of exactly
                // that size is rejected.
                if (SersatBelge.PostedFile.ContentLength < 4194304)
                {
                    string extension = Path.GetExtension(SersatBelge.PostedFile.FileName);
                    // GetExtension returns the extension with its leading dot, and the comparison
                    // is case-sensitive, so ".PDF" or ".DOCX" is rejected.
                    if (extension == ".pdf" || extension == ".docx"|| extension == ".doc")
                    {
                        if (SersatBelge.HasFile)
                        {
                            // The copy lands in img/formbelge under the application root as the
                            // GUID plus the original extension.
                            SersatBelge.SaveAs(Server.MapPath("img/formbelge/") + belgeAdi + extension);
                        }
                        MailMessage Mail = new MailMessage();
                        Mail.IsBodyHtml = true;


                        Mail.To.Add("info@company.example");
                        Mail.To.Add("staff@company.example ");
                        // The selected application type becomes both the sender's display name and
                        // the subject.
                        Mail.From = new MailAddress("forms@company.example", SersatBasvuruTuru.SelectedItem.Text ?? "", System.Text.Encoding.UTF8);

                        Mail.Subject = SersatBasvuruTuru.SelectedItem.Text;
                        // User-typed fields are HTML-encoded before being put into the HTML body;
                        // the province and district come from the database lists and are inserted
                        // as they are.
                        Mail.Body = "<link rel=\"stylesheet\" href=\"http://site.example/vendor/bootstrap/css/bootstrap.min.css\" /><link rel = \"stylesheet\" href=\"http://site.example/css/theme.css\" /><link rel =\"stylesheet\" href =\"http://site.example/css/theme-elements.css\"/><link rel=\"stylesheet\" href =\"http://site.example/css/demos/demo-landing.css\" /><div class=\"container py-2\" style=\"box-shadow: 0.1px 0.1px 1px 0.001px;background-color:##f1f1f1;padding:15px\"><div class=\"card\"><div class=\"card-body\"><div class=\"row\"><div class=\"col-lg-12 pb-2\"><div class=\"input-group\"><div class=\"form-control\"> Adı Soyadı : " + HttpUtility.HtmlEncode(sersatAd.Text + sersatSoyad.Text) + "</div></div></div><br/><div class=\"col-lg-6 pb-2\"><div class=\"input-group\"> Mail : " + HttpUtility.HtmlEncode(sersatMail.Text) + "</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\"> Telefon : " + HttpUtility.HtmlEncode(sersatTel.Text) + "</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\"> İl / İlçe : " + SersatIl.SelectedItem.Text + " " + SersatIlce.SelectedItem.Text + "</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\"> Firma Ünvanı : " + HttpUtility.HtmlEncode(SersatFirmaUnvani.Text) + "</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\"> Firma Adresi : " + HttpUtility.HtmlEncode(SersatFirmaAdresi.InnerText) + "</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\"> Başvuru Notu : " + HttpUtility.HtmlEncode(SersatBasvuruNotu.InnerText) + "</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\"></div></div></div></div></div></div>";


                        if (SersatBelge.HasFile)
                        {
                            Attachment attachment;
                            // The attachment reads the upload stream and keeps the uploader's
                            // original file name.
                            attachment = new System.Net.Mail.Attachment(SersatBelge.FileContent, SersatBelge.FileName);

                            Mail.Attachments.Add(attachment);
                        }

                        // Sends over SMTP on port 587 with SSL enabled; the account password is
                        // read from the BasvuruMailSifresi app setting.
                        SmtpClient client = new SmtpClient();
                        client.Credentials = new NetworkCredential("forms@company.example", ConfigurationManager.AppSettings["BasvuruMailSifresi"]);
                        client.Port = 587;
                        client.Host = "smtp.office365.com";
                        client.EnableSsl = true;
                        client.Send(Mail);
                        // Redirecting to the section with the flag makes Page_Load show the
                        // success alert, and reloading that page does not post the form again.
                        Response.Redirect("/yetkili-servis-satici-basvurusu?sersatmail=gonderildi");
                        Uyari.Text = "<div class=\"alert alert-success\"><strong>Tebrikler!</strong> Formunuz Başarılı Şekilde Ekibimize İletildi! <br> Formlar Standart Olarak <strong>1 İş Günü</strong> İçerisinde İncelenir ve Geri Dönüş Yapılır. İlginizden Dolayı Teşekkür ederiz.</div>";

                    }
                    else
                    {
                        Uyari.Text = "<div class=\"alert alert-danger\"><strong>Dikkat!</strong> Belge Sadece Docx ve Pdf Uzantılı Belge Olmak Zorundadır.  </div>";
                    }

                }
                else
                {


                    Uyari.Text = "<div class=\"alert alert-danger\"><strong>Dikkat!</strong> Belge Boyutu 1 MB'dan Küçük olmalıdır.  </div>";


                }
            }
            else
            {
                Uyari.Text = "<div class=\"alert alert-danger\"><strong>Dikkat!</strong> Göndermek için belge seçmelisiniz.  </div>";
            }
        }

        /// <summary>
        /// Refills the application form's districts when its province changes; the same
        /// clear-then-bind steps as IletisimIl_SelectedIndexChanged.
        /// </summary>
        protected void SersatIl_SelectedIndexChanged(object sender, EventArgs e)
        {
            string BaglantiCumlesi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(BaglantiCumlesi);

            SersatIlce.Items.Clear();

            SqlCommand ilceler = new SqlCommand("Select id, ilceadi from ilceler Where sehirid=@sehirid", baglan);
            ilceler.Parameters.AddWithValue("@sehirid", SersatIl.SelectedItem.Value);
            try
            {
                baglan.Open();
                SqlDataReader dr = ilceler.ExecuteReader();
                SersatIlce.DataSource = dr;
                SersatIlce.DataValueField = "id";
                SersatIlce.DataTextField = "ilceadi";
                SersatIlce.DataBind();

                dr.Close();
            }
            catch
            {

            }
            finally
            {
                baglan.Close();
            }

        }
        /// <summary>
        /// Relies on Page_Load having bound SersatIl on the first request, which runs before this
        /// control's Load.
        /// </summary>
        protected void SersatIl_Load(object sender, EventArgs e)
        {
            // A postback keeps the chosen district; SersatIl_SelectedIndexChanged rebinds the list for a new province.
            if (IsPostBack) return;
            string BaglantiCumlesi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(BaglantiCumlesi);

            SqlCommand ilceler = new SqlCommand("Select id, ilceadi from ilceler Where sehirid=@sehirid", baglan);
            ilceler.Parameters.AddWithValue("@sehirid", SersatIl.SelectedItem.Value);
            try
            {
                baglan.Open();
                SqlDataReader dr = ilceler.ExecuteReader();
                SersatIlce.DataSource = dr;
                SersatIlce.DataValueField = "id";
                SersatIlce.DataTextField = "ilceadi";
                SersatIlce.DataBind();

                dr.Close();
            }
            catch
            {

            }
            finally
            {
                baglan.Close();
            }
        }

        /// <summary>
        /// Refills the job form's districts when its province changes.
        /// </summary>
        protected void IkIl_SelectedIndexChanged(object sender, EventArgs e)
        {
            string BaglantiCumlesi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(BaglantiCumlesi);

            IkIlce.Items.Clear();

            SqlCommand ilceler = new SqlCommand("Select id, ilceadi from ilceler Where sehirid=@sehirid", baglan);
            ilceler.Parameters.AddWithValue("@sehirid", IkIl.SelectedItem.Value);
            try
            {
                baglan.Open();
                SqlDataReader dr = ilceler.ExecuteReader();
                IkIlce.DataSource = dr;
                IkIlce.DataValueField = "id";
                IkIlce.DataTextField = "ilceadi";
                IkIlce.DataBind();

                dr.Close();
            }
            catch
            {

            }
            finally
            {
                baglan.Close();
            }

        }
        /// <summary>
        /// Relies on Page_Load having bound IkIl on the first request, so SelectedItem is its first
        /// province.
        /// </summary>
        protected void IkIl_Load(object sender, EventArgs e)
        {
            // A postback keeps the chosen district; IkIl_SelectedIndexChanged rebinds the list for a new province.
            if (IsPostBack) return;
            string BaglantiCumlesi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(BaglantiCumlesi);

            SqlCommand ilceler = new SqlCommand("Select id, ilceadi from ilceler Where sehirid=@sehirid", baglan);
            ilceler.Parameters.AddWithValue("@sehirid", IkIl.SelectedItem.Value);
            try
            {
                baglan.Open();
                SqlDataReader dr = ilceler.ExecuteReader();
                IkIlce.DataSource = dr;
                IkIlce.DataValueField = "id";
                IkIlce.DataTextField = "ilceadi";
                IkIlce.DataBind();

                dr.Close();
            }
            catch
            {

            }
            finally
            {
                baglan.Close();
            }
        }

        /// <summary>
        /// Checks in the same order as ServisBasvur_ServerClick, but the file is only attached to
        /// the mail and never saved to disk.
        /// </summary>
        protected void isbasvurus_ServerClick(object sender, EventArgs e)
        {
            if (ikbelgeup.HasFile)
            {
                if (ikbelgeup.PostedFile.ContentLength < 4194304)
                {
                    string extension1 = Path.GetExtension(ikbelgeup.PostedFile.FileName);
                    // This form accepts only ".pdf" and ".docx", matched case-sensitively.
                    if (extension1 == ".pdf" || extension1 == ".docx")
                    {
                        MailMessage Mail = new MailMessage();
                        Mail.IsBodyHtml = true;

                        Mail.To.Add("info@company.example");
                        Mail.To.Add("staff@company.example ");
                        // The chosen department is the sender's display name, while the subject is
                        // fixed.
                        Mail.From = new MailAddress("forms@company.example", ikdepartman.SelectedItem.Text ?? "", System.Text.Encoding.UTF8);

                        Mail.Subject = "İş Başvurusu";
                        Mail.Body = "<link rel=\"stylesheet\" href=\"http://site.example/vendor/bootstrap/css/bootstrap.min.css\" /><link rel = \"stylesheet\" href=\"http://site.example/css/theme.css\" /><link rel =\"stylesheet\" href =\"http://site.example/css/theme-elements.css\"/><link rel=\"stylesheet\" href =\"http://site.example/css/demos/demo-landing.css\" /><div class=\"container py-2\" style=\"box-shadow: 0.1px 0.1px 1px 0.001px;background-color:##f1f1f1;padding:15px\"><div class=\"card\"><div class=\"card-body\"><div class=\"row\"><div class=\"col-lg-12 pb-2\"><div class=\"input-group\"><div class=\"form-control\"> Adı Soyadı : " + HttpUtility.HtmlEncode(ikadsoyad.Text) + "</div></div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\"> İl / İlçe : " + IkIl.SelectedItem.Text + " " + IkIlce.SelectedItem.Text + "</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\"> Firma Adresi : " + HttpUtility.HtmlEncode(ikadres.InnerText) + "</div></div><br/><div class=\"col-lg-12 pb-2\"><div class=\"input-group\"></div></div></div></div></div></div>";


                        if (ikbelgeup.HasFile)
                        {
                            Attachment attachment;
                            attachment = new System.Net.Mail.Attachment(ikbelgeup.FileContent, ikbelgeup.FileName);

                            Mail.Attachments.Add(attachment);
                        }

                        SmtpClient client = new SmtpClient();
                        client.Credentials = new NetworkCredential("forms@company.example", ConfigurationManager.AppSettings["BasvuruMailSifresi"]);
                        client.Port = 587;
                        client.Host = "smtp.office365.com";
                        client.EnableSsl = true;
                        client.Send(Mail);
                        // The redirect adds ikmail=gonderildi, which Page_Load turns into the
                        // success alert on the job section.
                        Response.Redirect("/insan-kaynaklari?ikmail=gonderildi");
                        Uyari.Text = "<div class=\"alert alert-success\"><strong>Tebrikler!</strong> Formunuz Başarılı Şekilde Ekibimize İletildi! <br> Formlar Standart Olarak <strong>1 İş Günü</strong> İçerisinde İncelenir ve Geri Dönüş Yapılır. İlginizden Dolayı Teşekkür ederiz.</div>";

                    }
                    else
                    {
                        Uyari.Text = "<div class=\"alert alert-danger\"><strong>Dikkat!</strong> Belge Sadece Docx ve Pdf Uzantılı Belge Olmak Zorundadır.  </div>";
                    }

                }
                else
                {


                    Uyari.Text = "<div class=\"alert alert-danger\"><strong>Dikkat!</strong> Belge Boyutu 1 MB'dan Küçük olmalıdır.  </div>";


                }
            }
            else
            {
                Uyari.Text = "<div class=\"alert alert-danger\"><strong>Dikkat!</strong> Göndermek için belge seçmelisiniz.  </div>";
            }
        }
    }
}
