/*
 * Each test signs in, works a panel form or list link with a Browser, then checks the stored row
 * with Cell and the public page with a separate signed-out Browser. Tests of single-row pages
 * first open the form in a second signed-in browser called original. They post it back at the end
 * to restore the values it loaded. Uploaded images are checked through their stored ../img path,
 * and Uploaded deletes the file afterwards. Unique adds a random suffix to titles, so lookups by
 * title and searches of public pages find only this test's row.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Site.Tests;

// The panel's content pages: footer, KVKK, SEO, home slider, news, references, the corporate
// pages, promo films, certificates and contact companies, each driven as a signed-in browser.
[Collection("site")]
public class PanelContentTests(Site site)
{
    /// <summary>
    /// Appends the first 8 hex digits of a new Guid: Unique("Haber") gives Haber followed by 8
    /// characters from 0-9a-f.
    /// </summary>
    static string Unique(string what) => what + Guid.NewGuid().ToString("N")[..8];
    /// <summary>
    /// The ?. turns a null result into null, which ToggleAndDelete relies on once the row is
    /// deleted.
    /// </summary>
    string Cell(string sql, params object[] values) => site.Sql(sql, values)?.ToString();

    // Opens a link the current page shows, as written in it (relative to the page).
    static void Follow(Browser b, string href)
    {
        // The page must contain the link as HTML writes it, with & as &amp;, before it is
        // requested. For example, list?aktif=tamam&x=1 must appear as list?aktif=tamam&amp;x=1.
        Assert.Matches("href=[\"']" + Regex.Escape(href.Replace("&", "&amp;")) + "[\"']", b.Html);
        // The link is resolved against the current Url, so guncel?x=1 on /panel/guncel becomes
        // /panel/guncel?x=1.
        b.Get(new Uri(b.Url, href).ToString());
    }

    // The file a row's image path names was saved under src/; deletes it to keep the tree clean.
    void Uploaded(string stored, string folder)
    {
        // The stored path must be ../img/<folder>/ followed by a 36-character lower-case GUID and
        // .png.
        Assert.Matches("^\\.\\./img/" + folder + "/[0-9a-f-]{36}\\.png$", stored);
        // stored[3..] drops the leading ../ so that the file is looked up under src.
        string path = Path.Combine(site.Root, "src", stored[3..]);
        Assert.True(File.Exists(path), path);
        File.Delete(path);
    }

    // The list's deactivate, activate and delete links for one row, checking its status column
    // and the public page after each step.
    void ToggleAndDelete(Browser b, string list, string idName, string delete, string table, string statusCol,
        string id, string shown, string publicPath)
    {
        string Status() => Cell($"SELECT {statusCol} FROM {table} WHERE {idName}=$1", id);
        b.Get("/panel/" + list);
        Follow(b, $"{list}?pasif=tamam&{idName}={id}");
        Assert.Equal("0", Status());
        // A fresh signed-out browser reads the public page after each step, so the panel's cookie
        // plays no part.
        Assert.DoesNotContain(shown, site.Browser().Get(publicPath));
        Follow(b, $"{list}?aktif=tamam&{idName}={id}");
        Assert.Equal("1", Status());
        Assert.Contains(shown, site.Browser().Get(publicPath));
        // The delete argument carries its own flag, so for guncel the link is
        // guncel?silme=tamam&guncel_sil=<id>.
        Follow(b, $"{list}?{delete}={id}");
        // After deletion no row is left, so Status gives null.
        Assert.Null(Status());
        Assert.DoesNotContain(shown, site.Browser().Get(publicPath));
    }

    [Fact]
    public void FooterEditShowsInThePublicFooter()
    {
        // original loads the form with the seeded values, and its post at the end writes them
        // back.
        var original = site.SignedIn();
        original.Get("/panel/footer");
        var b = site.SignedIn();
        b.Get("/panel/footer");
        // Unique("") is the 8-character suffix alone, which is appended to each field's name to
        // make that field's value.
        string u = Unique("");
        var fields = new[] { "FooterBaslik1", "FooterIcerik1", "FooterBaslik2", "FooterIcerik2", "FooterBaslik3", "FooterIcerik3", "FooterBaslik4" }
            .Select(f => (f, (object)(f + u)))
            .Concat(new[] { "Facebook", "Instagram", "Linkedin", "Twitter", "Youtube" }.Select(f => (f, (object)$"https://{f}.example/{u}")))
            .ToArray();
        Assert.Contains("Footer Bölümü Güncelleme Başarılı", b.Click("HakkimizdaKaydet", fields));
        // The footer is checked on the public /kvkk page.
        string page = site.Browser().Get("/kvkk");
        foreach (var (_, value) in fields) Assert.Contains((string)value, page);
        original.Click("HakkimizdaKaydet"); // posts the seeded footer back
    }

    [Fact]
    public void KvkkEditShowsOnKvkkPage()
    {
        var original = site.SignedIn();
        original.Get("/panel/yasal");
        var b = site.SignedIn();
        b.Get("/panel/yasal");
        string title = Unique("Kvkk"), text = Unique("Metin");
        Assert.Contains("Güncelleme Başarılı", b.Click("KvkkKaydet", ("KvkkBaslik", title), ("KvkkIcerik", text)));
        string page = site.Browser().Get("/kvkk");
        Assert.Contains(title, page);
        Assert.Contains(text, page);
        original.Click("KvkkKaydet");
    }

    [Fact]
    public void SeoRowAddedThenUpdatedDrivesThePublicTitleAndMeta()
    {
        var original = site.SignedIn();
        original.Get("/panel/seo?ID=5"); // page 5 is /haberler
        // Removing page 5's SEO row makes the first pass insert it with SeoKaydet and the second
        // pass update it with SeoGuncelle.
        site.Sql("DELETE FROM seo_tablosus WHERE seo_sayfasi_id=5");
        var b = site.SignedIn();
        b.Get("/panel/seo");
        // Choosing page 5 in the list redirects to ?ID=5.
        b.Click("SayfaSec", ("SayfaSec", "5"));
        Assert.EndsWith("/panel/seo?ID=5", b.Url.PathAndQuery);
        foreach (var button in new[] { "SeoKaydet", "SeoGuncelle" })
        {
            string title = Unique("Baslik"), about = Unique("Aciklama"), keys = Unique("anahtar");
            b.Click(button, ("SeoBasligi", title), ("SeoAciklamasi", about), ("SeoKey", keys));
            Assert.Contains(button == "SeoKaydet" ? "İçerik Eklendi" : "İçerik Güncellendi", b.Html);
            // Exactly one row for page 5 must carry the new title after each pass.
            Assert.Equal("1", Cell("SELECT COUNT(*) FROM seo_tablosus WHERE seo_sayfasi_id=5 AND seo_baslik=$1", title));
            string page = site.Browser().Get("/haberler");
            // The public title is the page name, a dash and the SEO title.
            Assert.Matches($"<title>\\s*Haberler-{title}\\s*</title>", page);
            Assert.Contains($"content=\"{about}\"", page);
            Assert.Contains($"content=\"{keys}\"", page);
            b.Get("/panel/seo?ID=5"); // the row exists now: the page offers the update button
            Assert.Contains("SeoGuncelle", b.Html);
            Assert.DoesNotContain("SeoKaydet", b.Html);
        }
        original.Click("SeoGuncelle");
    }

    [Fact]
    public void SlideImageUploadShowsOnHomeAndItsDeleteLinkClearsIt()
    {
        var b = site.SignedIn();
        b.Get("/panel/slide");
        // Finds the name of the first field ending in UrunResimGuncelle after the cell showing 5,
        // matching lazily across lines. It is read from the current page before each post.
        string Upload() => Regex.Match(b.Html, @">5</span>.*?name=""([^""]*UrunResimGuncelle)""", RegexOptions.Singleline).Groups[1].Value;
        string Image() => Cell("SELECT slide_resim FROM slider_tablosu WHERE slide_id=5");
        Assert.Contains("Slide Ekleme Başarılı", b.Click("SlideKaydet", (Upload(), ("slide.png", Site.Png))));
        string image = Image();
        // image[2..] drops the leading .., leaving the /img/... path that the home page must
        // contain.
        Assert.Contains(image[2..], site.Browser().Get("/anasayfa"));

        b.Click("SlideKaydet", (Upload(), ("slide.txt", Site.Png))); // an extension outside the list
        // The refused upload leaves the stored path unchanged.
        Assert.Equal(image, Image());

        Follow(b, "slide?&slideid=5&slideresim=silindi");
        Assert.Contains("Slide Silme Başarılı", b.Html);
        // Deleting sets the column to the empty string, not null, and leaves the file on disk,
        // which Uploaded then checks and removes.
        Assert.Equal("", Image());
        Uploaded(image, "urunslideresim");
        // Once cleared, the image no longer appears on the home page.
        Assert.DoesNotContain(image[2..], site.Browser().Get("/anasayfa"));
    }

    [Fact]
    public void NewsAddEditDeactivateActivateDelete()
    {
        var b = site.SignedIn();
        b.Get("/panel/guncel-ekle");
        string title = Unique("Haber");
        b.Click("GuncelEkle", ("GuncelBaslik", title), ("GuncelIcerik", "İçerik"), ("GuncelKonu", "Konu"), ("GuncelResim", ("h.png", Site.Png)));
        Assert.Contains("İçerik Başarıyla Eklendi", b.Html);
        // Unique titles let the id be found by title.
        string id = Cell("SELECT haber_id FROM haber_tablosu WHERE haber_baslik=$1", title);
        string image = Cell("SELECT haber_resim FROM haber_tablosu WHERE haber_id=$1", id);
        string list = site.Browser().Get("/haberler");
        Assert.Contains(title, list);
        string[] months = ["Ocak", "Şubat", "Mart", "Nisan", "Mayıs", "Haziran", "Temmuz", "Ağustos", "Eylül", "Ekim", "Kasım", "Aralık"];
        Assert.Contains($"<span>{DateTime.Now:dd} {months[DateTime.Now.Month - 1]}</span>", list); // the site's culture names the month

        b.Get("/panel/guncel");
        Follow(b, "guncel?guncel_edit=" + id);
        string edited = Unique("Duzenlenen");
        // Only the title is posted, which is enough for the update.
        Assert.Contains("İçerik Güncellendi", b.Click("GuncelGuncelle", ("GuncelBaslik", edited)));
        Assert.Equal(edited, Cell("SELECT haber_baslik FROM haber_tablosu WHERE haber_id=$1", id));
        Assert.Equal(image, Cell("SELECT haber_resim FROM haber_tablosu WHERE haber_id=$1", id)); // no new file keeps the image

        ToggleAndDelete(b, "guncel", "haber_id", "silme=tamam&guncel_sil", "haber_tablosu", "haber_durum", id, edited, "/haberler");
        Uploaded(image, "guncel");
    }

    [Fact]
    public void ReferencesAddEditDeactivateActivateDelete()
    {
        var b = site.SignedIn();
        b.Get("/panel/referans-ekle");
        string title = Unique("Referans");
        b.Click("ReferansEkle", ("ReferansBaslik", title), ("ReferansIcerik", "İçerik"), ("ReferansKonu", "Konu"), ("ReferansResim", ("r.png", Site.Png)));
        Assert.Contains("İçerik Başarıyla Eklendi", b.Html);
        string id = Cell("SELECT referans_id FROM referans_tablosu WHERE referans_baslik=$1", title);
        string image = Cell("SELECT referans_resim FROM referans_tablosu WHERE referans_id=$1", id);
        Assert.Contains(title, site.Browser().Get("/referanslarimiz"));

        b.Get("/panel/referanslar");
        // The list's edit link for references leads to the add page with referans_edit.
        Follow(b, "referans-ekle?referans_edit=" + id);
        string edited = Unique("Duzenlenen");
        // A page file offered as the image is not saved; the stored image stays.
        Assert.Contains("Güncellendi", b.Click("ReferansGuncelle", ("ReferansBaslik", edited), ("ReferansResim", ("r.aspx", Site.Png))));
        Assert.Equal(edited, Cell("SELECT referans_baslik FROM referans_tablosu WHERE referans_id=$1", id));
        Assert.Equal(image, Cell("SELECT referans_resim FROM referans_tablosu WHERE referans_id=$1", id));

        ToggleAndDelete(b, "referanslar", "referans_id", "silme=tamam&referans_sil", "referans_tablosu", "referans_durum", id, edited, "/referanslarimiz");
        Uploaded(image, "referans");
    }

    [Theory]
    [InlineData("hakkimizda", "Hakkimizda")]
    [InlineData("haier", "Haier")]
    [InlineData("midea", "Midea")]
    public void CorporatePageEditShowsOnThePublicPage(string page, string prefix)
    {
        // Each corporate page has its own table whose columns carry the page's name, and row 7 is
        // the one these edits change.
        string column(string c) => $"SELECT {page}_{c} FROM {page}_tablosu WHERE {page}_id=7";
        var original = site.SignedIn();
        original.Get("/panel/" + page);
        var b = site.SignedIn();
        b.Get("/panel/" + page);
        string title = Unique(prefix), text = Unique("Metin");
        // Status 0 is posted, yet the public page below still shows the title, text and image.
        b.Click(prefix + "Kaydet", (prefix + "Baslik", title), (prefix + "Icerik", text), (prefix + "Durum", "0"), (prefix + "Resim", ("k.png", Site.Png)));
        Assert.Contains("Güncelleme Başarılı", b.Html);
        Assert.Equal("0", Cell(column("durum")));
        string image = Cell(column("resim"));
        string html = site.Browser().Get("/" + page);
        Assert.Contains(title, html);
        Assert.Contains(text, html);
        Assert.Contains(image[2..], html);

        b.Click(prefix + "Kaydet", (prefix + "Resim", ("k.txt", Site.Png))); // not an image: the old one stays
        Assert.Equal(image, Cell(column("resim")));

        // original posts no file, which keeps the new image. The column is therefore cleared in
        // SQL before the file is deleted.
        original.Click(prefix + "Kaydet");
        site.Sql($"UPDATE {page}_tablosu SET {page}_resim='' WHERE {page}_id=7");
        Uploaded(image, "kurumsal");
    }

    [Fact]
    public void PromoFilmAddEditDeactivateActivateDelete()
    {
        var b = site.SignedIn();
        b.Get("/panel/tanitim-filmi-ekle");
        // On first load the width list offers 1280.
        Assert.Contains("<option value=\"1280\">1280</option>", b.Html);
        b.Click("VideoGenisliks", ("VideoGenisliks", "640")); // the heights follow the width
        // After 640 is chosen, the height list holds just 360.
        Assert.Matches("<select[^>]*VideoYuksekliks[^>]*>\\s*<option[^>]*value=\"360\">360</option>\\s*</select>", b.Html);
        string title = Unique("Film");
        b.Click("VideoKaydet", ("VideoBaslik", title), ("VideoIcerik", "İçerik"), ("VideoLinki", "<iframe width=\"560\" height=\"315\" src=\"https://video.example/embed/v\"></iframe>"),
            ("VideoKategorisi", "Kategori"), ("VideoKonusu", "Konu"), ("VideoImage", ("v.png", Site.Png)));
        Assert.Contains("Video Ekleme Başarılı", b.Html);
        string id = Cell("SELECT video_id FROM video_tablosu WHERE video_baslik=$1", title);
        // Width and height are stored as chosen, 640 and 360.
        Assert.Equal("640x360", Cell("SELECT video_genislik || 'x' || video_yukseklik FROM video_tablosu WHERE video_id=$1", id));
        string image = Cell("SELECT video_resim FROM video_tablosu WHERE video_id=$1", id);
        Assert.Contains(title, site.Browser().Get("/tanitim-filimleri"));
        // The public film page rewrites the posted 560-wide embed code to the chosen width.
        Assert.Contains("<iframe width=\"640\" ", site.Browser().Get("/tanitim-filimleri?video_id=" + id)); // the embed code, at the chosen size

        b.Get("/panel/tanitim-flimleri");
        Follow(b, "tanitim-filmi-ekle?video_id=" + id);
        // The edit form reselects the stored width.
        Assert.Contains("<option selected=\"selected\" value=\"640\">", b.Html);
        string edited = Unique("Duzenlenen");
        Assert.Contains("Video Güncelleme Başarılı", b.Click("VideoGuncelle", ("VideoBaslik", edited)));
        Assert.Equal(edited, Cell("SELECT video_baslik FROM video_tablosu WHERE video_id=$1", id));

        ToggleAndDelete(b, "tanitim-flimleri", "video_id", "silme=tamam&tur_sil", "video_tablosu", "video_durumu", id, edited, "/tanitim-filimleri");
        Uploaded(image, "videoresim");
    }

    [Fact]
    public void CertificateAddEditDeactivateActivateDelete()
    {
        var b = site.SignedIn();
        b.Get("/panel/belge-ekle");
        string name = Unique("Belge");
        // The date is posted as text in dd.MM.yyyy form.
        b.Click("BelgeKaydet", ("BelgeAdi", name), ("BelgeIcerik", "Açıklama"), ("BelgeVerilme", "Kalite"), ("BelgeTarihi", "01.02.2026"), ("BelgeImage", ("b.png", Site.Png)));
        Assert.Contains("Belge Ekleme Başarılı", b.Html);
        string id = Cell("SELECT belge_id FROM belge_tablosu WHERE belge_adi=$1", name);
        string image = Cell("SELECT belge_resim FROM belge_tablosu WHERE belge_id=$1", id);
        Assert.Contains(name, site.Browser().Get("/belgelerimiz"));

        b.Get("/panel/belgelerimiz");
        Follow(b, "belge-ekle?belge_id=" + id);
        string edited = Unique("Duzenlenen");
        Assert.Contains("Güncelleme Başarılı", b.Click("BelgeGuncelle", ("BelgeAdi", edited)));
        Assert.Equal(edited, Cell("SELECT belge_adi FROM belge_tablosu WHERE belge_id=$1", id));
        // The edit posted only BelgeAdi, yet the date keeps its value.
        Assert.Equal("01.02.2026", Cell("SELECT belge_tarihi FROM belge_tablosu WHERE belge_id=$1", id));

        ToggleAndDelete(b, "belgelerimiz", "belge_id", "silme=tamam&belge_sil", "belge_tablosu", "belge_durumu", id, edited, "/belgelerimiz");
        Uploaded(image, "belge");
    }

    [Fact]
    public void ContactCompanyAddEditDeactivateActivateDelete()
    {
        var b = site.SignedIn();
        b.Get("/panel/iletisim");
        string name = Unique("Firma");
        b.Click("FirmaKayedet", ("FirmaAdi", name), ("FirmaAdres", "Adres"), ("FirmaTel1", "0216 000 00 01"), ("FirmaFax", "0216 000 00 02"),
            ("FirmaHarita", "https://maps.example/x"), ("IletisimResim", ("f.png", Site.Png)));
        Assert.Contains("Firma Ekleme Başarılı", b.Html);
        string id = Cell("SELECT firma_id FROM iletisim_tablosu WHERE firma_adi=$1", name);
        string image = Cell("SELECT firma_resim FROM iletisim_tablosu WHERE firma_id=$1", id);
        Assert.Contains(name, site.Browser().Get("/iletisim"));

        // The company is made passive before the edit.
        Follow(b, "iletisim?pasif=tamam&firma_id=" + id);
        Follow(b, "iletisim?firma_edit=" + id); // a passive company's form shows it passive and keeps it so
        Assert.Matches("<option selected=\"selected\" value=\"0\">Pasif</option>", b.Html);
        string edited = Unique("Duzenlenen");
        Assert.Contains("Firma Güncellendi", b.Click("FirmaGuncelle", ("FirmaAdi", edited)));
        // The update keeps status 0 because the form posts back the Pasif option it selected.
        Assert.Equal(edited + "|0", Cell("SELECT firma_adi || '|' || firma_durumu FROM iletisim_tablosu WHERE firma_id=$1", id));
        // The company is made active again so that ToggleAndDelete starts from an active row.
        Follow(b, "iletisim?aktif=tamam&firma_id=" + id);

        ToggleAndDelete(b, "iletisim", "firma_id", "silme=tamam&firma_sil", "iletisim_tablosu", "firma_durumu", id, edited, "/iletisim");
        // The company's image file is removed only after its row is deleted.
        Uploaded(image, "firma");
    }
}
