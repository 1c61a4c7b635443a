/*
 * Checks the public pages against rows the tests write straight into the database with site.Sql,
 * browsing anonymously. Each test tags its texts with a fresh 10-character GUID fragment from Id,
 * so assertions find only that test's rows in the shared database. ListAndDetail holds the
 * list-then-detail check that three tests call with their own table and column names.
 */
using Xunit;

namespace Site.Tests;

[Collection("site")]
public class PublicPagesTests(Site site)
{
    /// <summary>
    /// Ten hex characters of a new GUID, e.g. "9c1e0b7a42"; this is a text tag, not a database id.
    /// </summary>
    static string Id() => Guid.NewGuid().ToString("N")[..10];

    [Fact]
    public void FrameShowsFooterRow8AndBoldsItsOwnNavLink()
    {
        string u = Id();
        // Footer row 8 is expected on every page frame.
        site.Sql("UPDATE footer_table SET footer3_baslik=$1 WHERE footer_id=8", "Saatler " + u);
        var b = site.Browser();
        foreach (var (path, link) in new[] { ("/haberler", "haberler"), ("/hakkimizda", "kurumsal") })
        {
            b.Get(path);
            Assert.Contains("Saatler " + u, b.Html);
            // The current page's nav link must carry font-weight:600 (/hakkimizda marks the
            // kurumsal link), and the home link must carry no weight at all.
            Assert.Matches($"id=\"ctl00_{link}\"[^>]*font-weight:600", b.Html);
            Assert.DoesNotMatch("id=\"ctl00_anasayfa\"[^>]*font-weight", b.Html);
        }
    }

    [Fact]
    public void HomeShowsItsSlidesAndSeoRowAndButtonsLeadOn()
    {
        string u = Id();
        // Two slides: the one under code 249303188 with an urunslideresim path must appear, and
        // the one under code 1 must not. No empty src may be rendered.
        site.Sql("INSERT INTO slider_tablosu (slide_kodu, slide_resim) VALUES (249303188, $1), (1, $2)", $"../img/urunslideresim/{u}.jpg", $"../img/x{u}.jpg");
        // SEO row 1 feeds the home page: page text and title joined by a hyphen, plus the
        // description meta.
        site.Sql("UPDATE seo_tablosus SET seo_sayfa_text=$1, seo_baslik=$2, seo_aciklama=$3 WHERE seo_sayfasi_id=1", "Ana" + u, "Baslik", "Aciklama " + u);
        var b = site.Browser();
        b.Get("/anasayfa");
        Assert.Contains($"src=\"../img/urunslideresim/{u}.jpg\"", b.Html);
        Assert.DoesNotContain($"x{u}.jpg", b.Html);
        Assert.DoesNotContain("src=\"\"", b.Html);
        Assert.Contains($"Ana{u}-Baslik", b.Html);
        Assert.Contains($"<meta name=\"description\" content=\"Aciklama {u}\"", b.Html);
        // The home buttons must lead to the catalog and to the firm list.
        b.Click("urunlersayfasi");
        Assert.Equal("/urunlerimiz", b.Url.AbsolutePath);
        b.Get("/anasayfa");
        b.Click("yetkiliservislerimiz");
        Assert.Equal("/servis-ve-saticilar", b.Url.AbsolutePath);
    }

    [Fact]
    public void KvkkShowsRowOne()
    {
        string u = Id();
        site.Sql("UPDATE kvkk_tablosu SET kvkk_baslik=$1, kvkk_icerik=$2 WHERE kvkk_id=1", "Baslik " + u, "Metin " + u);
        var html = site.Browser().Get("/kvkk");
        Assert.Contains("Baslik " + u, html);
        Assert.Contains("Metin " + u, html);
    }

    [Fact]
    public void CorporatePagesShowTheirTableAndMarkTheirTab()
    {
        string u = Id();
        // The update has no WHERE, so every row of each corporate table gets that table's own
        // marked text.
        foreach (var t in new[] { "hakkimizda", "haier", "midea" }) site.Sql($"UPDATE {t}_tablosu SET {t}_icerik=$1", t + u);
        var b = site.Browser();
        b.Get("/kurumsal");
        // /kurumsal lands on /hakkimizda.
        Assert.Equal("/hakkimizda", b.Url.AbsolutePath);
        foreach (var (t, tab) in new[] { ("hakkimizda", "Hakkimizda"), ("haier", "Haier"), ("midea", "Midea") })
        {
            b.Get("/" + t);
            Assert.Contains(t + u, b.Html);
            Assert.Matches(tab + "Active\" class=\"nav-item active\"", b.Html);
            // Exactly one of the three texts may appear, so no page shows another tab's content.
            Assert.Single(new[] { "hakkimizda", "haier", "midea" }, o => b.Html.Contains(o + u));
        }
    }

    // An active row is listed (its text is not), an inactive one is not; ?key=id shows the text.
    void ListAndDetail(string path, string table, string key, string title, string text, string status, string tab)
    {
        string u = Id();
        // RETURNING gives the new key, so the list link ?key=id can be matched exactly; the
        // passive row gets a title only.
        var id = site.Sql($"INSERT INTO {table} ({title}, {text}, {status}) VALUES ($1, $2, 1) RETURNING {key}", "Aktif" + u, "Metin" + u);
        site.Sql($"INSERT INTO {table} ({title}, {status}) VALUES ($1, 0)", "Pasif" + u);
        var b = site.Browser();
        b.Get(path);
        // . does not match a newline, so the link and the title must be on one line.
        Assert.Matches($"href=\"\\?{key}={id}\">.*Aktif{u}", b.Html);
        Assert.DoesNotContain("Pasif" + u, b.Html);
        // The list shows titles only; the text appears just on the detail view.
        Assert.DoesNotContain("Metin" + u, b.Html);
        Assert.Matches(tab + "Active\" class=\"nav-item active\"", b.Html);
        b.Get($"{path}?{key}={id}");
        Assert.Contains("Metin" + u, b.Html);
    }

    [Fact]
    public void PromoFilmsListActiveAndShowOne() =>
        ListAndDetail("/tanitim-filimleri", "video_tablosu", "video_id", "video_baslik", "video_linki", "video_durumu", "Tanitim");

    [Fact]
    public void CertificatesListActiveAndShowOne() =>
        ListAndDetail("/belgelerimiz", "belge_tablosu", "belge_id", "belge_adi", "belge_aciklamasi", "belge_durumu", "Belge");

    [Fact]
    public void ReferencesListActiveAndShowOne() =>
        ListAndDetail("/referanslarimiz", "referans_tablosu", "referans_id", "referans_baslik", "referans_icerik", "referans_durum", "Referans");

    [Fact]
    public void NewsListActiveAndShowOneWithSideList()
    {
        string u = Id();
        const string insert = "INSERT INTO haber_tablosu (haber_baslik, haber_icerik, haber_durum) VALUES ($1, $2, $3) RETURNING haber_id";
        var on = site.Sql(insert, "Haber" + u, "Metin" + u, 1);
        // Both rows share one insert and differ only in their status argument.
        var off = site.Sql(insert, "Pasif" + u, "Gizli" + u, 0);
        var b = site.Browser();
        // All three paths must list the active item and hide the passive one.
        foreach (var path in new[] { "/haberler", "/projelerimiz", "/duyurular" })
        {
            b.Get(path);
            Assert.Contains($"<a href=\"?haber_id={on}\">Haber{u}</a>", b.Html);
            Assert.DoesNotContain("Pasif" + u, b.Html);
        }
        b.Get($"/haberler?haber_id={on}");
        Assert.Contains("Metin" + u, b.Html);
        // On the detail view the item also appears in the side list as an li.
        Assert.Contains($"<li><a href=\"?haber_id={on}\">Haber{u}</a></li>", b.Html);
        b.Get($"/haberler?haber_id={off}");
        // A passive item's text stays hidden even when it is asked for by id.
        Assert.DoesNotContain("Gizli" + u, b.Html);
    }

    [Fact]
    public void FaqListsActiveQuestionsInOrder()
    {
        string u = Id();
        // Orders 1000 and 1001 are inserted in reverse, so the page must sort by order, not by
        // insertion; the passive row at 999 would come first if it were shown.
        site.Sql("INSERT INTO sss_tablosu (sss_adi, sss_durum, ss_sirasi) VALUES ($1, 1, 1001), ($2, 1, 1000), ($3, 0, 999)", "Ikinci" + u, "Birinci" + u, "Pasif" + u);
        var html = site.Browser().Get("/sss");
        int first = html.IndexOf("Birinci" + u), second = html.IndexOf("Ikinci" + u);
        // first > 0 also proves the first question appears at all, since IndexOf gives -1 when it
        // is missing.
        Assert.True(first > 0 && second > first);
        Assert.DoesNotContain("Pasif" + u, html);
        Assert.Matches("sssliactive\" class=\"nav-item active\"", html);
    }

    [Fact]
    public void SupportShowsMenusTheirContentsAndOneContent()
    {
        string u = Id();
        // The menu code is the tag itself; the content refers to it through destek_linki_kodu and
        // to its link through destek_linki.
        site.Sql("INSERT INTO menu_tablosu (menu_adi, menu_kodu, menu_durumu, menu_linki) VALUES ($1, $2, 1, $3)", "Menu" + u, u, "menu-" + u);
        var id = site.Sql("INSERT INTO destek_tablosu (destek_adi, destek_icerigi, destek_linki, destek_linki_kodu, destek_durumu, destek_icerik_linki) VALUES ($1, $2, $3, $4, 1, $5) RETURNING destek_id",
            "Icerik" + u, "Metin" + u, "menu-" + u, u, "icerik-" + u);
        site.Sql("INSERT INTO destek_tablosu (destek_adi, destek_linki_kodu, destek_durumu) VALUES ($1, $2, 0)", "Pasif" + u, u);
        var b = site.Browser();
        b.Get("/destek");
        // /destek lands on /sss, where the active menus are listed.
        Assert.Equal("/sss", b.Url.AbsolutePath);
        Assert.Contains($"<a href=\"/destek/{u}/menu-{u}\">Menu{u}</a>", b.Html);
        b.Get($"/destek/{u}/menu-{u}");
        string link = $"/destek/{u}/menu-{u}/{id}/icerik-{u}";
        Assert.Contains($"href=\"{link}\"", b.Html);
        Assert.Contains("Icerik" + u, b.Html);
        Assert.DoesNotContain("Pasif" + u, b.Html);
        Assert.DoesNotContain("Metin" + u, b.Html);
        // On the menu page, the active nav item must point into this menu.
        Assert.Matches($"class=\"nav-item active\"[^>]*>\\s*<a href=\"/destek/{u}/", b.Html);
        b.Get(link);
        Assert.Contains("Metin" + u, b.Html);
    }

    [Fact]
    public void BrochureSendsToTheProductPdf()
    {
        string u = Id(), file = Path.Combine(site.Root, "src", "img", "brosur", u + ".pdf");
        // A small file that starts with a PDF header; the finally block removes it even when an
        // assertion fails.
        File.WriteAllText(file, "%PDF-1.4 " + u);
        try
        {
            var id = site.Sql("INSERT INTO urunler_tablosu (urun_adi, urun_pdf) VALUES ($1, $2) RETURNING urun_id", "Urun" + u, $"../img/brosur/{u}.pdf");
            var b = site.Browser();
            b.Get($"/pdf-read.aspx?urun_id={id}");
            // The product's stored path without its leading ".." becomes the address the browser
            // ends on.
            Assert.Equal($"/img/brosur/{u}.pdf", b.Url.AbsolutePath);
            Assert.Contains("%PDF-1.4 " + u, b.Html);
            // Without urun_id the page stays put and answers 200.
            b.Get("/pdf-read.aspx");
            Assert.Equal("/pdf-read.aspx", b.Url.AbsolutePath);
            Assert.Equal(200, (int)b.Status);
        }
        finally { File.Delete(file); }
    }
}
