/*
 * Posts the site's contact and application forms through a Browser, then checks the stored
 * messages from Site.Mails for recipients, subjects, field lines and attachments. Some tests also
 * check database rows or files saved under src. Mails decodes every message first so that
 * assertions can match plain text. MailWith requires exactly one stored mail to hold a marker, so
 * each test uses names and texts that appear in no other test's mail.
 */
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Site.Tests;

// The jobs that send mail, read back from the mail stand-in's stored messages, and the contact pages.
[Collection("site")]
public class MailTests(Site site)
{
    /// <summary>
    /// These are only the bytes of a PDF header. They are sent under .txt and .doc names, which the
    /// application forms refuse.
    /// </summary>
    static readonly byte[] Pdf = Encoding.ASCII.GetBytes("%PDF-1.4 ");

    // Stored mails with their encoded words (=?utf-8?Q?..?=) and base64 parts decoded to text.
    string[] Mails() => site.Mails().Select(eml =>
    {
        // For Q words, each =XX becomes that byte, _ becomes a space and any other character
        // becomes its own byte, and the bytes are read as UTF-8. For example, =3D gives "=" and
        // a_b gives "a b". The "B" or "b" test covers either case, which IgnoreCase lets the
        // pattern match.
        eml = Regex.Replace(eml, @"=\?utf-8\?([QB])\?([^?]*)\?=", m => Encoding.UTF8.GetString(m.Groups[1].Value is "B" or "b"
            ? Convert.FromBase64String(m.Groups[2].Value)
            : Regex.Matches(m.Groups[2].Value, "=[0-9A-F]{2}|.").Select(c => c.Length == 3 ? Convert.ToByte(c.Value[1..], 16) : (byte)(c.Value == "_" ? ' ' : c.Value[0])).ToArray()), RegexOptions.IgnoreCase);
        // The lookbehind finds a body that follows a transfer-encoding: base64 header, any further
        // header lines and the blank line. The whole base64 run, line breaks included, is decoded,
        // because FromBase64String skips white space. A CRLF is then appended so that the
        // following text still starts on its own line.
        return Regex.Replace(eml, @"(?<=transfer-encoding: base64\r?\n(?:[^\r\n]+\r?\n)*\r?\n)[A-Za-z0-9+/=\r\n]+",
            m => Encoding.UTF8.GetString(Convert.FromBase64String(m.Value)) + "\r\n", RegexOptions.IgnoreCase);
    }).ToArray();

    /// <summary>
    /// Assert.Single fails when no mail or more than one mail contains the text, and otherwise
    /// returns the one match.
    /// </summary>
    string MailWith(string text) => Assert.Single(Mails(), m => m.Contains(text));

    static void ContainsAll(string text, params string[] parts) { foreach (var part in parts) Assert.Contains(part, text); }

    [Fact]
    public void QuickContactFormMailsTheMessage()
    {
        var browser = site.Browser();
        browser.Get("/iletisim");
        browser.Click("Button1", ("HizliMesajAdiniz", "Hizli1"), ("HizliMesajSoyadiniz", "Soyad1"), ("HizliMesajMail", "hizli1@visitor.example"),
            ("HizliTelefon", "555 0101"), ("HizliMesajKonu", "4"), ("HizliMesajIcerik", "hizli mesaj 1"), ("TelefonIle", "on"));
        // After sending, the form redirects to the home page with a query, and Url holds that
        // final address.
        Assert.Equal("/anasayfa?mail=gonderildi", browser.Url.PathAndQuery);
        Assert.Contains("Mesajınız İletildi", browser.Html);
        // The posted codes come back as text in the mail: Konu value 4 appears as Satış, and the
        // checked TelefonIle box fills the Ulaşım Türü line.
        ContainsAll(MailWith("hizli mesaj 1"), "To: iletisim@firma.example", "Subject: Hızlı İletişim Formu", "Konu : Satış", "Adı : Hizli1",
            "Soyadı : Soyad1", "Mail : hizli1@visitor.example", "Tel : 555 0101", "Ulaşım Türü : Lütfen Telefon İle Ulaşın");
    }

    [Fact]
    public void ContactListShowsActiveCompaniesWithoutEmptyLines()
    {
        // Both companies leave fax and the extra phones empty, and the active one also has an
        // empty address.
        const string columns = "INSERT INTO iletisim_tablosu (firma_adi, firma_adresi, firma_tel_01, firma_tel_02, firma_tel_03, firma_fax, firma_durumu) VALUES ";
        site.Sql(columns + "('Firma Aktif 2', '', '0212 000 02 02', '', '', '', 1)");
        site.Sql(columns + "('Firma Pasif 2', 'Adres', '0212 000 02 03', '', '', '', 0)");
        var browser = site.Browser();
        browser.Get("/bize-ulasin");
        // /bize-ulasin ends up at /iletisim.
        Assert.Equal("/iletisim", browser.Url.AbsolutePath);
        ContainsAll(browser.Html, "Firma Aktif 2", "Tel: 0212 000 02 02");
        Assert.DoesNotContain("Firma Pasif 2", browser.Html);
        // A label followed only by white space up to a closing div would mean an empty field was
        // still given a line.
        Assert.DoesNotMatch(@"(Adres|Tel|Faks): \s*</div>", browser.Html);
    }

    [Fact]
    public void ContactFormStoresTheRowAndMailsIt()
    {
        var browser = site.Browser();
        browser.Get("/iletisim-formu");
        // Choosing il 35 posts back and fills the district list, which then contains Bornova.
        Assert.Contains(">Bornova<", browser.Click("IletisimIl", ("IletisimIl", "35")));
        browser.Click("IletisimKonu", ("IletisimKonu", "3"), ("IletisimIlce", "19")); // the subject, chosen after the district, posts back too
        // The & in the name checks HTML escaping: the mail body must show &amp;.
        browser.Click("IletisimGonder", ("IletisimAd", "Ali & Veli 3"), ("IletisimMail", "form3@visitor.example"),
            ("IletisimTel", "555 0303"), ("IletisimMesaj", "iletişim mesajı 3"), ("IletisimMailUlas", "on"),
            ("bos.bin", Array.Empty<byte>())); // a file part makes the post multipart, as a browser sends this form
        Assert.Equal("/iletisim-formu?maili=gonderildi", browser.Url.PathAndQuery);
        Assert.Contains("Mail Başarılı Şekilde Gönderildi", browser.Html);
        // The stored row holds the names of the subject, the il and the district, not the codes
        // that were posted.
        Assert.Equal("Öneri İzmir Bornova", site.Sql("SELECT iletisim_formu_konusu || ' ' || iletisim_formu_il || ' ' || iletisim_formu_ilce FROM iletisim_formu WHERE iletisim_formu_mesaj = 'iletişim mesajı 3'"));
        ContainsAll(MailWith("iletişim mesajı 3"), "To: info@company.example, staff@company.example", "Subject: İletişim Formu", "Konusu : <b>Öneri</b>",
            "İl : İzmir", "İlçe : Bornova", "Adsoyad : Ali &amp; Veli 3", "Mail : form3@visitor.example", "Tel : 555 0303", "Ulaşım Türü : Lütfen Mail İle Ulaşın");
    }

    [Fact]
    public void ServiceApplicationMailsTheDocument()
    {
        // The Guid makes the content unique, so the saved file and the attachment can be matched
        // to this run.
        string document = "%PDF-1.4 " + Guid.NewGuid();
        var browser = site.Browser();
        browser.Get("/yetkili-servis-satici-basvurusu");
        browser.Click("SersatIl", ("SersatIl", "6"));
        // The first ServisBasvur post carries no file and must get the no-document warning.
        Assert.Contains("Göndermek için belge seçmelisiniz", browser.Click("ServisBasvur", ("SersatIlce", "6"))); // a first try without the document
        browser.Click("ServisBasvur", ("SersatBasvuruTuru", "2"), ("sersatAd", "Servis"), ("sersatSoyad", "Basvuran4"), ("sersatMail", "servis4@visitor.example"),
            ("sersatTel", "555 0404"), ("SersatFirmaUnvani", "Ali & Veli 4"), ("SersatFirmaAdresi", "Adres 4"), ("SersatBasvuruNotu", "Not 4"),
            ("SersatBelge", ("belge-4.pdf", Encoding.ASCII.GetBytes(document))));
        // The document is also kept in img/formbelge/ (removed here so the working tree stays clean).
        File.Delete(Assert.Single(Directory.GetFiles(Path.Combine(site.Root, "src/img/formbelge"), "*.pdf"), f => File.ReadAllText(f) == document));
        Assert.Equal("/yetkili-servis-satici-basvurusu?sersatmail=gonderildi", browser.Url.PathAndQuery);
        Assert.Contains("Mail Başarılı Şekilde Gönderildi", browser.Html);
        // The expected line joins first and last name with no space between them. The document
        // text appears because the attachment is decoded from base64.
        ContainsAll(MailWith("Firma Ünvanı : Ali &amp; Veli 4"), "To: info@company.example, staff@company.example", "Subject: Yetkili Satıcı Başvurusu", "Adı Soyadı : ServisBasvuran4",
            "Mail : servis4@visitor.example", "Telefon : 555 0404", "İl / İlçe : Ankara Keçiören", "Firma Adresi : Adres 4", "Başvuru Notu : Not 4",
            "filename=belge-4.pdf", document);
    }

    [Fact]
    public void JobApplicationMailsTheCv()
    {
        var browser = site.Browser();
        browser.Get("/insan-kaynaklari");
        browser.Click("IkIl", ("IkIl", "7"));
        browser.Click("isbasvurus", ("ikadsoyad", "Ali & Veli 5"), ("ikdepartman", "2"), ("ikadres", "Adres 5"),
            ("ikbelgeup", ("cv-5.docx", "PK cv 5"u8.ToArray())));
        Assert.Contains("Mail Başarılı Şekilde Gönderildi", browser.Html);
        ContainsAll(MailWith("Adı Soyadı : Ali &amp; Veli 5"), "To: info@company.example, staff@company.example", "Subject: İş Başvurusu", "İl / İlçe : Antalya Muratpaşa",
            "Firma Adresi : Adres 5", "filename=cv-5.docx", "PK cv 5");
    }

    [Theory]
    [InlineData("/yetkili-servis-satici-basvurusu", "ServisBasvur", "SersatBelge", "belge.txt")]
    [InlineData("/insan-kaynaklari", "isbasvurus", "ikbelgeup", "cv.doc")]
    public void ApplicationWithoutAnAcceptedFileWarnsAndSendsNoMail(string page, string button, string fileField, string fileName)
    {
        // The count is taken first so that the final check fails if either post sends a mail.
        int before = site.Mails().Length;
        var browser = site.Browser();
        browser.Get(page);
        // The content is a real PDF header, so the refusal comes from the .txt or .doc file name.
        Assert.Contains("Belge Sadece Docx ve Pdf", browser.Click(button, (fileField, (fileName, Pdf))));
        // A second post with no file at all gets the no-document warning.
        Assert.Contains("Göndermek için belge seçmelisiniz", browser.Click(button));
        Assert.Equal(before, site.Mails().Length);
    }

    [Fact]
    public void QuickMessageByCodeMailsTheStoredRow()
    {
        // The row is stored under code kod6, and loading mail.aspx with that code mails the row's
        // fields.
        site.Sql("INSERT INTO mesaj_tablosu (mesaj_kodu, mesaj_konu, mesaj_adi, mesaj_soyadi, mesaj_mail, mesaj_tel, mesaj_icerik, mesaj_ulasim) " +
            "VALUES ('kod6', 'Proje', 'Ali & Veli 6', 'Soyad6', 'm6@visitor.example', '555 0606', 'kayıtlı mesaj 6', 'Lütfen Mail İle Ulaşın')");
        var browser = site.Browser();
        browser.Get("/mail/mail.aspx?hizlimesajkodu=kod6");
        Assert.Equal("/anasayfa?mail=gonderildi", browser.Url.PathAndQuery);
        ContainsAll(MailWith("kayıtlı mesaj 6"), "To: info@company.example, staff@company.example", "Subject: Hızlı İletişim Formu", "Konu : Proje",
            "Adı : Ali &amp; Veli 6", "Soyadı : Soyad6", "Mail : m6@visitor.example", "Tel : 555 0606", "Ulaşım Türü : Lütfen Mail İle Ulaşın");
    }

    [Fact]
    public void TestMailPageSendsItsFixedMailOnEachLoad()
    {
        // Only mails with the page's fixed recipient, subject and field are counted, so mails from
        // other tests don't change the result.
        int Count() => Mails().Count(m => m.Contains("To: recipient@mail.example") && m.Contains("Subject: Hızlı İletişim Formu") && m.Contains("Ulaşım Türü :7"));
        int before = Count();
        var browser = site.Browser();
        browser.Get("/WebForm1.aspx");
        browser.Get("/WebForm1.aspx");
        Assert.Equal(200, (int)browser.Status);
        // Two loads send two mails: each load sends again.
        Assert.Equal(before + 2, Count());
    }
}
