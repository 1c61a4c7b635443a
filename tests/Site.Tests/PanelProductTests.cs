/*
 * Drives the admin panel's product and firm screens end to end. A signed-in Browser from the
 * shared Site fixture does the work, and each step is checked against the database with site.Sql
 * and against the public pages with anonymous browsers. Lookup lists are rows of string arrays
 * that LookupList reads by position, so one routine covers add, edit, deactivate, activate and
 * delete for every list. Follow moves between panel pages by finding links in the HTML just
 * returned, so each step depends on the page the step before it produced. Names get a fresh random
 * suffix so rows left by other tests don't match the queries, and files the site saved are deleted
 * from src/img afterwards.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Site.Tests;

/// <summary>
/// Tests in the "site" collection share the injected Site instance, and xUnit does not run them in
/// parallel with each other.
/// </summary>
[Collection("site")]
public class PanelProductTests(Site site)
{
    /// <summary>
    /// Appends the first 8 hex digits of a new GUID; for example, Unique("Ad") gives something like
    /// "Ad3f9a1c20", which only this run's rows will carry.
    /// </summary>
    static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N")[..8];

    // Follows the link of the current page whose address holds `part`.
    static string Follow(Browser b, string part)
    {
        // Entities are decoded first so that &amp; in hrefs becomes &, which lets a part such as
        // "pasif=tamam&marka_id=5" match. The pattern then takes the first href, in either quote
        // style, whose value contains the escaped part.
        var m = Regex.Match(WebUtility.HtmlDecode(b.Html), @"href=[""']([^""']*" + Regex.Escape(part) + @"[^""']*)[""']");
        Assert.True(m.Success, "no link with " + part);
        // Resolves the href against the current address, so relative links such as "?x=1" or
        // "urun-ekle?urun_id=3" work, and returns the new page's HTML.
        return b.Get(new Uri(b.Url, m.Groups[1].Value).ToString());
    }

    // Removes a file the site saved under src/img (given as the "../img/..." path it stored).
    void Remove(object stored) => File.Delete(Path.Combine(site.Root, "src", stored.ToString()[3..]));

    // Route, table, id column, name column, state column, text box, add button, update button, and the query keys for edit / id / delete.
    static readonly string[][] ProductLists =
    [
        ["marka-ekle", "marka_tablosu", "marka_id", "urun_marka_adi", "urun_marka_durumu", "MarkaAdi", "MarkaEkle", "MarkaGuncelle", "marka_edit", "marka_id", "marka_sil"],
        ["grup-ekle", "grup_tablosu", "grup_id", "urun_grup_adi", "urun_grup_durumu", "GrupAdi", "GrupEkle", "GrupGuncelle", "grup_edit", "grup_id", "grup_sil"],
        ["tur-ekle", "tur_tablosu", "tur_id", "urun_tur_adi", "urun_tur_durumu", "TurAdi", "TurAdiEkle", "TurGuncelle", "tur_edit", "tur_id", "tur_sil"],
        ["cins-ekle", "cins_tablosu", "cins_id", "urun_cins_adi", "urun_cins_durumu", "CinsAdi", "CinsEkle", "CinsGuncelle", "cins_edit", "cins_id", "cins_sil"],
        ["tip-ekle", "tip_tablosu", "tip_id", "urun_tip_adi", "urun_tip_durumu", "TipAdi", "TipEkle", "TipGuncelle", "tip_edit", "tip_id", "tip_sil"],
    ];

    /// <summary>
    /// Same eleven-slot layout as ProductLists. The firm lists reuse the product lists' form field,
    /// button and query key names (TipAdi, tip_edit, ...); only the route and the table and column
    /// names differ.
    /// </summary>
    static readonly string[][] FirmLists =
    [
        ["servis-satici-tipi-ekle", "sersat_tip_tablosu", "sersat_tip_id", "sersat_tip_adi", "sersat_tip_durum", "TipAdi", "TipEkle", "TipGuncelle", "tip_edit", "tip_id", "tip_sil"],
        ["servis-satici-marka-ekle", "sersat_marka_tablosu", "sersat_marka_id", "sersat_marka_adi", "sersat_marka_durumu", "MarkaAdi", "MarkaEkle", "MarkaGuncelle", "marka_edit", "marka_id", "marka_sil"],
        ["servis-satici-grup-ekle", "sersat_grup_tablosu", "sersat_grup_id", "sersat_grup_adi", "sersat_grup_durum", "GrupAdi", "GrupEkle", "GrupGuncelle", "grup_edit", "grup_id", "grup_sil"],
    ];

    // Add, edit, deactivate, activate and delete one row of a lookup list; `shown` checks the public page.
    void LookupList(Browser b, string[] l, Action<string, bool> shown)
    {
        // Two distinct names let the rename be checked by value and let shown look for the renamed
        // text after deactivation.
        string name = Unique("Ad"), renamed = Unique("Yeni");
        b.Get("/panel/" + l[0]);
        b.Click(l[6], (l[5], name));
        // The new row must already have state 1, so an added entry starts active. For the first
        // ProductLists row this reads: SELECT marka_id FROM marka_tablosu WHERE urun_marka_adi=$1
        // AND urun_marka_durumu=1.
        var id = site.Sql($"SELECT {l[2]} FROM {l[1]} WHERE {l[3]}=$1 AND {l[4]}=1", name);
        Assert.NotNull(id);
        Assert.Contains(name, b.Html);
        // shown is null for the firm lists, hence the ?. call.
        shown?.Invoke(name, true);

        // Opens the edit link, e.g. marka_edit=7, from the list on the page left by the add; the
        // form must come back filled with the current name.
        Follow(b, $"{l[8]}={id}");
        Assert.Contains($"value=\"{name}\"", b.Html);
        b.Click(l[7], (l[5], renamed));
        Assert.Equal(renamed, site.Sql($"SELECT {l[3]} FROM {l[1]} WHERE {l[2]}=$1", id));

        // The state links use the id key l[9] after a fixed flag. The state column must then read
        // 0 and later 1, compared as 0L and 1L because the query result is a long.
        Follow(b, $"pasif=tamam&{l[9]}={id}");
        Assert.Equal(0L, site.Sql($"SELECT {l[4]} FROM {l[1]} WHERE {l[2]}=$1", id));
        // A deactivated entry must vanish from the public page and return after activation.
        shown?.Invoke(renamed, false);
        Follow(b, $"aktif=tamam&{l[9]}={id}");
        Assert.Equal(1L, site.Sql($"SELECT {l[4]} FROM {l[1]} WHERE {l[2]}=$1", id));
        shown?.Invoke(renamed, true);
        // Deletion uses its own key l[10] and must remove the row, not just flag it.
        Follow(b, $"silme=tamam&{l[10]}={id}");
        Assert.Equal(0L, site.Sql($"SELECT COUNT(*) FROM {l[1]} WHERE {l[2]}=$1", id));
    }

    /// <summary>
    /// Uses a new anonymous browser, so visibility is judged as a visitor sees it, not through the
    /// signed-in session.
    /// </summary>
    void OnProductsPage(string name, bool visible)
    {
        string html = site.Browser().Get("/urunlerimiz?urun-yukle=50"); // past other tests' products
        if (visible) Assert.Contains(name, html); else Assert.DoesNotContain(name, html);
    }

    [Fact]
    public void ProductLookupListsAddEditDeactivateActivateDelete()
    {
        var b = site.SignedIn();
        // One signed-in browser serves all five lists; LookupList opens each list's page itself
        // before adding.
        foreach (var l in ProductLists) LookupList(b, l, OnProductsPage);
    }

    [Fact]
    public void CapacityNeedsItsKindAndTakesTheGroupOfThatKind()
    {
        var b = site.SignedIn();
        string name = Unique("K");
        b.Get("/panel/kapasite-ekle");
        // Kind "0" is refused. The page must show the Kapasite Türü prompt, and no row may exist
        // whose name starts with the new name; the LIKE name% filter would also catch the " BTU"
        // suffix the site adds.
        Assert.Contains("Kapasite Türü", b.Click("KapasiteEkle", ("KapasiteAdi", name), ("KapasiteTuru", "0")));
        Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM kapasite_tablosu WHERE urun_kapasite_adi LIKE $1", name + "%"));

        b.Click("KapasiteEkle", ("KapasiteAdi", name), ("KapasiteTuru", "2"));
        // With kind 2 the stored name gains " BTU" (e.g. "K1a2b3c4d" is stored as "K1a2b3c4d
        // BTU"), and the row must carry the fixed vrf_split_kod and start active.
        var id = site.Sql("SELECT kapasite_id FROM kapasite_tablosu WHERE urun_kapasite_adi=$1 AND urun_kapasite_turu=2 AND vrf_split_kod='100000062' AND urun_kapasite_durumu=1", name + " BTU");
        Assert.NotNull(id);
        OnProductsPage(name + " BTU", true);

        Follow(b, $"kapasite_edit={id}");
        // On update the typed name is stored exactly as given, so "… 9000 BTU" gets no second
        // suffix.
        b.Click("KapasiteGuncelle", ("KapasiteAdi", name + " 9000 BTU"));
        Assert.Equal(name + " 9000 BTU", site.Sql("SELECT urun_kapasite_adi FROM kapasite_tablosu WHERE kapasite_id=$1", id));
        Follow(b, $"pasif=tamam&kapasite_id={id}");
        Assert.Equal(0L, site.Sql("SELECT urun_kapasite_durumu FROM kapasite_tablosu WHERE kapasite_id=$1", id));
        // name is a prefix of every stored form of this entry, so DoesNotContain(name) proves none
        // of them is shown while it is passive.
        OnProductsPage(name, false);
        Follow(b, $"aktif=tamam&kapasite_id={id}");
        Assert.Equal(1L, site.Sql("SELECT urun_kapasite_durumu FROM kapasite_tablosu WHERE kapasite_id=$1", id));
        Follow(b, $"silme=tamam&kapasite_sil={id}");
        Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM kapasite_tablosu WHERE kapasite_id=$1", id));
    }

    [Fact]
    public void ProductWithSlideImagesIsAddedEditedListedAndShown()
    {
        var b = site.SignedIn();
        string name = Unique("Klima"), renamed = Unique("Klima");
        b.Get("/panel/urun-ekle");
        // Choosing the group posts back and must reveal the SplitCinsListesi list, so this click
        // has to come before UrunEkle.
        Assert.Contains("SplitCinsListesi", b.Click("GrupList", ("GrupList", "100000062")));
        // Files are sent as (file name, bytes) pairs. The brochure reuses the PNG bytes under a
        // .pdf name, so the stored path follows the name given, not the content.
        b.Click("UrunEkle", ("SVTurList", "100000071"), ("SplitTipListesi", "100000081"), ("SplitCinsListesi", "100000091"),
            ("SVKapasiteListesi", "100000102"), ("UrunMarkasi", "100000052"), ("UrunAdi", name), ("UrunUcreti", "1500"),
            ("UrunResmi", ("on.png", Site.Png)), ("brosur", ("katalog.pdf", Site.Png)), ("ctl01$SlideResimYukle", ("slayt.png", Site.Png)),
            ("UrunKisaAciklamasi", "Kisa yazi"), ("UrunAciklamasi", "Uzun yazi"), ("UrunTablosu", "<table><tr><td>Güç</td><td>8 HP</td></tr></table>"), ("UrunDurumu", "1"));
        Assert.Contains("Ürün Başarıyla Eklendi", b.Html);
        // The row stores the names for the posted codes alongside them, so the query checks group,
        // brand, type, capacity and kind by name together with price, short text and the active
        // flag.
        var id = site.Sql("SELECT urun_id FROM urunler_tablosu WHERE urun_adi=$1 AND urun_grup_adi='Split' AND urun_marka_adi='Midea' AND urun_tip_adi='Inverter' AND urun_cins_kodu='100000091' AND urun_kapasite_adi='12000 BTU' AND urun_tur_adi='Duvar Tipi' AND urun_aktif=1 AND urun_fiyati='1500' AND urun_kisa_aciklamasi='Kisa yazi'", name);
        Assert.NotNull(id);
        var image = site.Sql("SELECT urun_resim FROM urunler_tablosu WHERE urun_id=$1", id);
        var pdf = site.Sql("SELECT urun_pdf FROM urunler_tablosu WHERE urun_id=$1", id);
        var code = site.Sql("SELECT urun_slide_kodu FROM urunler_tablosu WHERE urun_id=$1", id);
        Assert.Matches(@"^\.\./img/urunler/.+\.png$", image.ToString());
        Assert.Matches(@"^\.\./img/brosur/.+\.pdf$", pdf.ToString());
        // Five slide rows must share the product's slide code. Only rows with a non-empty path are
        // images, which is why the later queries filter on <>''.
        Assert.Equal(5L, site.Sql("SELECT COUNT(*) FROM urun_slide_resim WHERE urun_slide_kodu=$1", code));
        var slide = site.Sql("SELECT urun_slide_resim FROM urun_slide_resim WHERE urun_slide_kodu=$1 AND urun_slide_resim<>''", code);
        Assert.Matches(@"^\.\./img/urunslideresim/.+\.png$", slide.ToString());

        // Edit from the list: a new name and a slide image on the first slide; a page file as the image is refused.
        // Its brand, set passive meanwhile, is kept.
        site.Sql("UPDATE marka_tablosu SET urun_marka_durumu=0 WHERE urun_marka_kodu='100000052'");
        b.Get("/panel/urun");
        // The list's edit link is urun-ekle?urun_id=id, the same page used for adding.
        Follow(b, $"urun-ekle?urun_id={id}");
        Assert.Contains($"value=\"{name}\"", b.Html);
        // The page file sent as UrunResmi must leave urun_resim unchanged, the slide upload must
        // add a second slide path, and the brand made passive just before must not clear the
        // product's brand code.
        b.Click("UrunGuncelle", ("UrunAdi", renamed), ("UrunResmi", ("kabuk.aspx", Site.Png)), ("ctl00$UrunResimGuncelle", ("ikinci.png", Site.Png)));
        // The brand is reactivated before any assertion, so it is active again even when a check
        // below fails.
        site.Sql("UPDATE marka_tablosu SET urun_marka_durumu=1 WHERE urun_marka_kodu='100000052'");
        Assert.Equal("100000052", site.Sql("SELECT urun_marka_kodu FROM urunler_tablosu WHERE urun_id=$1", id));
        Assert.Contains("Ürün Güncelleme Başarılı", b.Html);
        Assert.Equal(renamed, site.Sql("SELECT urun_adi FROM urunler_tablosu WHERE urun_id=$1", id));
        Assert.Equal(image, site.Sql("SELECT urun_resim FROM urunler_tablosu WHERE urun_id=$1", id));
        // group_concat joins the non-empty slide paths with '|' so they can be split, counted and
        // later deleted from disk.
        var slides = site.Sql("SELECT group_concat(urun_slide_resim, '|') FROM urun_slide_resim WHERE urun_slide_kodu=$1 AND urun_slide_resim<>''", code).ToString().Split('|');
        Assert.Equal(2, slides.Length);
        Assert.Contains(slide.ToString(), slides);

        // Remove the first slide image.
        Follow(b, "&urun=silindi");
        Assert.Contains("Resim Silindi", b.Html);
        Assert.Equal(1L, site.Sql("SELECT COUNT(*) FROM urun_slide_resim WHERE urun_slide_kodu=$1 AND urun_slide_resim<>''", code));

        // The public detail address is /urunlerimiz/{id}/{name}. The HTML table posted at add time
        // must be rendered as markup inside a div, not escaped.
        string detail = site.Browser().Get($"/urunlerimiz/{id}/{renamed}");
        Assert.Contains(renamed, detail);
        Assert.Contains("<div><table><tr><td>Güç</td>", detail);
        b.Get("/panel/urun");
        // Each panel state change is followed by an anonymous catalog check.
        Follow(b, $"pasif=tamam&urun_id={id}");
        Assert.Equal(0L, site.Sql("SELECT urun_aktif FROM urunler_tablosu WHERE urun_id=$1", id));
        OnProductsPage(renamed, false);
        Follow(b, $"aktif=tamam&urun_id={id}");
        Assert.Equal(1L, site.Sql("SELECT urun_aktif FROM urunler_tablosu WHERE urun_id=$1", id));
        OnProductsPage(renamed, true);
        Follow(b, $"silme=tamam&urun_sil={id}");
        Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM urunler_tablosu WHERE urun_id=$1", id));
        // slides was read before the first slide was removed, so it still names both uploaded
        // slide files. File.Delete does not throw for a file that is already gone.
        foreach (var file in slides.Append(image.ToString()).Append(pdf.ToString())) Remove(file);

        // A VRF outdoor unit, a seeded kind: the catalog lists it under its group and kind with the capacity panel.
        string vrf = Unique("Vrf");
        b.Get("/panel/urun-ekle");
        b.Click("GrupList", ("GrupList", "100000062"));
        // Selecting a second group after the first must replace the kind list with one offering
        // the VRF outdoor kind; the page is decoded before the text is searched.
        Assert.Contains("VRF Dış", WebUtility.HtmlDecode(b.Click("GrupList", ("GrupList", "197514574"))));
        // Only kind, capacity, name and state are posted; the result is checked on the public
        // catalog alone.
        b.Click("UrunEkle", ("SVTurList", "777474901"), ("SVKapasiteListesi", "100000101"), ("UrunAdi", vrf), ("UrunDurumu", "1"));
        // The catalog filtered by group and kind must show the product as an h3 heading and
        // include the capacity panel.
        string catalog = site.Browser().Get("/urunlerimiz?grup=197514574&tur=777474901");
        Assert.Contains($"<h3>{vrf}</h3>", catalog);
        Assert.Contains("KapasiteDIV", catalog);
    }

    [Fact]
    public void FirmLookupListsAddEditDeactivateActivateDelete()
    {
        var b = site.SignedIn();
        foreach (var l in FirmLists) LookupList(b, l, null);
    }

    [Fact]
    public void FirmIsAddedEditedSearchedAndShownInItsProvince()
    {
        var b = site.SignedIn();
        string name = Unique("Firma"), renamed = Unique("Firma");
        b.Get("/panel/servis-satici-ekle");
        // Picking province 35 posts back and must fill the district list with Bornova before the
        // firm form is submitted.
        Assert.Contains("Bornova", b.Click("ServisSaticiIl", ("ServisSaticiIl", "35")));
        b.Click("ServisSaticiEkle", ("ServisSaticiYetkili", "100000031"), ("ServisSaticiTip", "435032544"), ("ServisSaticiDurum", "1"),
            ("ServisSaticiMarka", "100000042"), ("ServisAdi", name), ("ServisTelefon", "0232 000 00 00"), ("ServisSaticiIl", "35"),
            ("ServisSaticiIlce", "19"), ("ServisSaticiGosterilecekIl", "35"), ("ServisSaticiMaps", "https://maps.example/1"), ("ServisSaticiAdres", "Adres 1"));
        // The posted codes for authorisation, type, brand and province are stored as names. With
        // no upload, the firm gets the default image path.
        var id = site.Sql("SELECT sersat_id FROM sersat_tablosu WHERE sersat_adi=$1 AND sersat_yetkili_durumu='Yetkili' AND sersat_tip='Satıcı' AND sersat_durum=1 AND sersat_marka_adi='Midea' AND sersat_il='İzmir' AND sersat_ilce_id=19 AND sersat_ilce='Bornova' AND sersat_gosterilecek_il_id=35 AND sersat_adres='Adres 1' AND sersat_resim='../img/tekniksatici.jpg'", name);
        Assert.NotNull(id);

        // Find it by name in the list, edit it with an image of its own.
        b.Get("/panel/servis-ve-satici");
        // Searching by name narrows the list so that this firm's edit link is on the page for
        // Follow.
        b.Click("FirmaAra", ("FirmaAra", name));
        Follow(b, $"servis-satici-ekle?sersat_id={id}");
        Assert.Contains($"value=\"{name}\"", b.Html);
        // A new type code must change the stored type name, and the logo must replace the default
        // image. District 19, set at add time and not sent here, must survive the update.
        b.Click("ServisSaticiGuncelle", ("ServisAdi", renamed), ("ServisSaticiTip", "100000021"), ("ServisResimUp", ("logo.png", Site.Png)));
        var image = site.Sql("SELECT sersat_resim FROM sersat_tablosu WHERE sersat_id=$1 AND sersat_adi=$2 AND sersat_tip='Teknik Servis' AND sersat_ilce_id=19", id, renamed);
        // The ?. passes a null string to Matches when the query returns nothing, so the check
        // fails as an assertion.
        Assert.Matches(@"^\.\./img/servissaticiresim/.+\.png$", image?.ToString());
        // Updating again without a file must keep the uploaded image, not fall back to the
        // default.
        b.Click("ServisSaticiGuncelle");
        Assert.Equal(image, site.Sql("SELECT sersat_resim FROM sersat_tablosu WHERE sersat_id=$1", id));
        Assert.Contains(renamed, site.Browser().Get("/servis-ve-saticilar?il=35"));

        b.Get("/panel/servis-ve-satici");
        // Clicking DahaCokUrun must lead to the list address with ?firma=2.
        b.Click("DahaCokUrun");
        Assert.Equal("?firma=2", b.Url.Query);
        // Each state link is looked for after a fresh search, so Follow finds this firm's row.
        b.Click("FirmaAra", ("FirmaAra", renamed));
        Follow(b, $"pasif=tamam&sersat_id={id}");
        Assert.Equal(0L, site.Sql("SELECT sersat_durum FROM sersat_tablosu WHERE sersat_id=$1", id));
        Assert.DoesNotContain(renamed, site.Browser().Get("/servis-ve-saticilar?il=35"));
        b.Click("FirmaAra", ("FirmaAra", renamed));
        Follow(b, $"aktif=tamam&sersat_id={id}");
        Assert.Equal(1L, site.Sql("SELECT sersat_durum FROM sersat_tablosu WHERE sersat_id=$1", id));
        // The status message names the list's last firm (this one, with all firms listed), its name as text.
        site.Sql("UPDATE sersat_tablosu SET sersat_adi=$1 WHERE sersat_id=$2", renamed + " & Ortak", id);
        // The name is changed only in the database, so the panel must read it fresh; the & has to
        // come back encoded inside the bold text.
        Assert.Contains($"<b>{renamed} &amp; Ortak</b>", b.Get("/panel/servis-ve-satici?islem=tamam&sersat=aktif&firma=1000"));
        b.Click("FirmaAra", ("FirmaAra", renamed));
        // Firm deletion uses sil=sersatsil with sersat_sil, unlike the silme=tamam links used
        // elsewhere.
        Follow(b, $"sil=sersatsil&sersat_sil={id}");
        Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM sersat_tablosu WHERE sersat_id=$1", id));
        // Remove drops the leading "../" of the stored path and deletes the file under
        // site.Root/src.
        Remove(image);
    }
}
