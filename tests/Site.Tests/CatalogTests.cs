/*
 * Exercises the product list, the product detail page and the service-and-seller finder through
 * Browser, against the shared fixture of the "site" collection. The tests call its Sql method with
 * SQLite-form statements ($1 parameters, group_concat, LIMIT) to seed rows and read counts. Each
 * test makes its own random codes and name prefix. Shown strips that prefix and sorts the names,
 * so rows from other tests do not change those checks. Page sizes and load-more counts are checked
 * against counts over the whole table instead. Expected names come from Rows through Expect, as a
 * predicate on each row's value indexes.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Site.Tests;

[Collection("site")]
public class CatalogTests(Site site)
{
    /// <summary>
    /// Index i of a row's value indexes belongs to Filters[i]. Each name also builds its table and
    /// column names ({f}_tablosu, urun_{f}_kodu) and is the query-string key.
    /// </summary>
    static readonly string[] Filters = ["marka", "grup", "tur", "tip", "cins", "kapasite"];
    /// <summary>
    /// Firm rows reuse the same value indexes: ix[0] is marka, ix[1] is tip and ix[2] is grup.
    /// </summary>
    static readonly string[] FirmFilters = ["marka", "tip", "grup"];
    // Five rows per page: the value index of each filter, and whether the row is active. P4 is
    // inactive and matches every "first two values" filter.
    static readonly (string name, int[] ix, bool active)[] Rows =
    [
        ("P1", [0, 0, 0, 0, 0, 0], true), ("P2", [1, 1, 1, 1, 1, 1], true), ("P3", [2, 2, 2, 2, 2, 2], true),
        ("P4", [0, 1, 0, 1, 0, 1], false), ("P5", [1, 0, 1, 0, 1, 0], true),
    ];

    /// <summary>
    /// Random nine-digit text. The upper bound is exclusive, so it runs from 200000000 to
    /// 999999998.
    /// </summary>
    static string Code() => Random.Shared.Next(200000000, 999999999).ToString();

    // The names under <h3> (product and firm names) that start with `prefix`, sorted.
    static string[] Shown(string html, string prefix) =>
        Regex.Matches(html, "<h3>" + prefix + @"(\w+)</h3>").Select(m => m.Groups[1].Value).Order().ToArray();

    /// <summary>
    /// Only active rows count. For example, ix =&gt; ix[0] &lt; 2 gives P1, P2 and P5, because P4
    /// shares a value but is inactive.
    /// </summary>
    static string[] Expect(Func<int[], bool> keep) => Rows.Where(r => r.active && keep(r.ix)).Select(r => r.name).Order().ToArray();

    /// <summary>
    /// Counts product links of the form /urunlerimiz/{id}/, whoever inserted the products.
    /// </summary>
    static int Listed(string html) => Regex.Matches(html, @"<a href=""/urunlerimiz/\d+/").Count;

    // Inserts the products of Rows under `prefix` with three new codes per filter and returns the codes.
    Dictionary<string, string[]> Products(string prefix)
    {
        // The kapasite table also needs urun_kapasite_turu, which is set to 2. Every filter value
        // is inserted active (durumu 1).
        var c = Filters.ToDictionary(f => f, f => new[] { Code(), Code(), Code() });
        foreach (var f in Filters)
            for (int i = 0; i < 3; i++)
                site.Sql($"INSERT INTO {f}_tablosu (urun_{f}_adi, urun_{f}_kodu, urun_{f}_durumu{(f == "kapasite" ? ", urun_kapasite_turu" : "")}) VALUES ($1, $2, 1{(f == "kapasite" ? ", 2" : "")})",
                    prefix + f + i, c[f][i]);
        // Each row takes the code at its index for every filter. For example, P4 [0,1,0,1,0,1]
        // gets the first marka code, the second grup code, and so on.
        foreach (var r in Rows)
            site.Sql("INSERT INTO urunler_tablosu (urun_adi, urun_marka_kodu, urun_grup_kodu, urun_tur_kodu, urun_tip_kodu, urun_cins_kodu, urun_kapasite_kodu, urun_aktif) VALUES ($1,$2,$3,$4,$5,$6,$7,$8)",
                [prefix + r.name, .. Filters.Select((f, i) => c[f][r.ix[i]]), r.active ? 1 : 0]);
        return c;
    }

    [Fact]
    public void ProductListShowsTwelveActiveProductsAndFiltersSearchesLoadsMoreAndResets()
    {
        string p = "Lst" + Code();
        var c = Products(p);
        // Twenty more active products push the list past one page. Two-digit suffixes (X00–X19)
        // keep them in name order.
        for (int i = 0; i < 20; i++) site.Sql("INSERT INTO urunler_tablosu (urun_adi, urun_aktif, urun_fiyati) VALUES ($1, 1, '')", $"{p}X{i:00}");
        var b = site.Browser();
        b.Get("/urunlerimiz");
        // The expected first page is the first twelve active products by urun_id and then
        // siralama, from the whole table, joined with '|'.
        var first = site.Sql("SELECT group_concat(urun_adi, '|') FROM (SELECT urun_adi FROM urunler_tablosu WHERE urun_aktif=1 ORDER BY urun_id, siralama LIMIT 12)").ToString();
        Assert.Equal(first.Split('|'), Regex.Matches(b.Html, "<h3>(.*?)</h3>").Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)));
        Assert.Contains("Ürünlerimiz-Klima Ürünleri", b.Html);

        // Only P1 is expected, because P4 also has marka index 0 but is inactive. The chosen value
        // must come back checked.
        b.Click("Filtrele", ("MarkaSec", c["marka"][0]));
        Assert.Equal($"?marka={c["marka"][0]}", b.Url.Query);
        Assert.Equal(["P1"], Shown(b.Html, p));
        Assert.Matches($"value=\"{c["marka"][0]}\"[^>]*checked", b.Html);
        // With marka code 0 and grup code 1, only inactive P4 matches, so nothing shows and the
        // empty-result message appears.
        b.Click("Filtrele", ("GrupSec", c["grup"][1]));
        Assert.Equal($"?marka={c["marka"][0]}&grup={c["grup"][1]}", b.Url.Query);
        Assert.Empty(Shown(b.Html, p));
        Assert.Contains("uygun ürün bulunamadı", b.Html);
        b.Click("FilitreReset");
        Assert.Equal("/urunlerimiz", b.Url.PathAndQuery);

        // Searching for the prefix is expected to list all 25 names: the five of Rows, inactive P4
        // included, and X00–X19.
        b.Click("UrunAra", ("UrunAra", p));
        Assert.Equal(Rows.Select(r => r.name).Concat(Enumerable.Range(0, 20).Select(i => $"X{i:00}")).Order(), Shown(b.Html, p));

        // Each load-more step raises the count by ten (20, then 30), capped by the number of
        // active products in the whole table.
        long active = (long)site.Sql("SELECT COUNT(*) FROM urunler_tablosu WHERE urun_aktif=1");
        b.Get("/urunlerimiz");
        b.Click("DahaCokUrun");
        Assert.Equal("?urun-yukle=2", b.Url.Query);
        Assert.Equal(Math.Min(20, active), Listed(b.Html));
        b.Click("DahaCokUrun");
        Assert.Equal("?urun-yukle=3", b.Url.Query);
        Assert.Equal(Math.Min(30, active), Listed(b.Html));
    }

    [Fact]
    public void ProductFiltersTakeTwoValuesAloneAndWithAnotherFilterAndSkipInactiveProducts()
    {
        string p = "Flt" + Code();
        var c = Products(p);
        // Builds one filter clause with its values joined by '/'. For example, Q(0, 0, 1) gives
        // "marka=" followed by the first two marka codes joined by '/'.
        string Q(int f, params int[] v) => Filters[f] + "=" + string.Join("/", v.Select(i => c[Filters[f]][i]));
        var b = site.Browser();
        for (int i = 0; i < Filters.Length; i++)
        {
            // The next filter, wrapping around, so each filter is also checked paired with one
            // other; the last pairs with marka.
            int j = (i + 1) % Filters.Length;
            Assert.Equal(Expect(ix => ix[i] < 2), Shown(b.Get("/urunlerimiz?" + Q(i, 0, 1)), p));
            Assert.Equal(Expect(ix => ix[i] < 2 && ix[j] == 0), Shown(b.Get($"/urunlerimiz?{Q(i, 0, 1)}&{Q(j, 0)}"), p));
            // For i = 0 this keeps only P2. P5 has marka index 1, but its grup index is 0.
            Assert.Equal(Expect(ix => ix[i] == 1 && ix[j] > 0), Shown(b.Get($"/urunlerimiz?{Q(i, 1)}&{Q(j, 1, 2)}"), p));
        }
        // This is tur index 0 with kapasite index 0 or 1. P1 and P4 both match, and P4 is
        // inactive.
        Assert.Equal(["P1"], Shown(b.Get($"/urunlerimiz?{Q(2, 0)}&{Q(5, 0, 1)}"), p));
        // All six filters at their first two values leave P1, P2 and P5. P3 is out and P4 is
        // inactive.
        Assert.Equal(Expect(ix => ix.All(v => v < 2)), Shown(b.Get("/urunlerimiz?" + string.Join("&", Filters.Select((_, i) => Q(i, 0, 1)))), p));
    }

    [Fact]
    public void ProductDetailShowsDetailsSlidesAndLowerSectionButOnlyTheSlidesForAnInactiveProduct()
    {
        string u = Code(), s1 = Code(), s2 = Code();
        // An active and an inactive product share the short and lower descriptions. The active
        // one's slide code also has a row with an empty image.
        site.Sql("INSERT INTO urunler_tablosu (urun_adi, urun_aktif, urun_fiyati, urun_slide_kodu, urun_kisa_aciklamasi, urun_aciklamasi, urun_grup_adi) VALUES ($1, 1, '4750', $2, $3, $4, 'Split'), ($5, 0, '10', $6, $3, $4, 'Split')",
            $"Det{u} Ürün", s1, "Kısa" + u, "Alt" + u, $"Pasif{u}", s2);
        site.Sql("INSERT INTO urun_slide_resim (urun_slide_resim, urun_slide_kodu) VALUES ($1, $2), ('', $2), ($3, $4)",
            $"../img/urunslideresim/{u}a.jpg", s1, $"../img/urunslideresim/{u}b.jpg", s2);
        var b = site.Browser();
        b.Get("/urunlerimiz");
        b.Click("UrunAra", ("UrunAra", "Det" + u));
        // The link's slug is "det{u}-urun", made from "Det{u} Ürün", as the next assertion checks.
        var link = Regex.Match(b.Html, @"href=""(/urunlerimiz/\d+/[^""]+)""").Groups[1].Value;
        Assert.EndsWith($"/det{u}-urun", link);
        b.Get(link);
        Assert.Contains($"<h1>Det{u} Ürün</h1>", b.Html);
        Assert.Contains("Kısa" + u, b.Html);
        Assert.Contains("4750", b.Html);
        Assert.Contains("<div>Alt" + u + "</div>", b.Html);
        // The image is stored with a leading "../" and must appear once as "/img/...". The
        // empty-image row must not render as an img.
        Assert.Single(Regex.Matches(b.Html, $"<img src=\"/img/urunslideresim/{u}a.jpg\""));
        Assert.DoesNotContain("<img src=\"\"", b.Html);
        Assert.DoesNotContain("UrunListesi", b.Html);

        // The inactive product is opened by its id with an arbitrary slug. The page still answers
        // 200 and shows its slide, but not its name or lower text.
        b.Get($"/urunlerimiz/{site.Sql("SELECT urun_id FROM urunler_tablosu WHERE urun_adi=$1", $"Pasif{u}")}/pasif");
        Assert.Equal(200, (int)b.Status);
        Assert.DoesNotContain($"Pasif{u}", b.Html);
        Assert.Single(Regex.Matches(b.Html, $"<img src=\"/img/urunslideresim/{u}b.jpg\""));
        Assert.DoesNotContain("Alt" + u, b.Html);
    }

    // Inserts the firms of Rows (indexes: marka, tip, grup) under `prefix`: P5 is in Ankara (6, Çankaya 5),
    // the rest in İstanbul (34), P2 in Beşiktaş (14), the others in Kadıköy (13).
    Dictionary<string, string[]> Firms(string prefix, int order)
    {
        // The firm tables' column names differ from one another (sersat_tip_kod,
        // sersat_grup_durum). The grup code is stored in sersat_yetkili_durumu_id below.
        var c = FirmFilters.ToDictionary(f => f, f => new[] { Code(), Code(), Code() });
        for (int i = 0; i < 3; i++)
        {
            site.Sql("INSERT INTO sersat_marka_tablosu (sersat_marka_adi, sersat_marka_kodu, sersat_marka_durumu) VALUES ($1, $2, 1)", prefix + "m" + i, c["marka"][i]);
            site.Sql("INSERT INTO sersat_tip_tablosu (sersat_tip_adi, sersat_tip_kod, sersat_tip_durum) VALUES ($1, $2, 1)", prefix + "t" + i, c["tip"][i]);
            site.Sql("INSERT INTO sersat_grup_tablosu (sersat_grup_adi, sersat_grup_kodu, sersat_grup_durum) VALUES ($1, $2, 1)", prefix + "g" + i, c["grup"][i]);
        }
        foreach (var r in Rows)
        {
            // For example, P5 gets il 6 and ilçe 5, P2 gets 34 and 14, and P1, P3 and P4 get 34
            // and 13.
            int il = r.name == "P5" ? 6 : 34, ilce = r.name == "P5" ? 5 : r.name == "P2" ? 14 : 13;
            site.Sql("INSERT INTO sersat_tablosu (sersat_adi, sersat_marka_kodu, sersat_tip_kodu, sersat_yetkili_durumu_id, sersat_durum, sersat_il_id, sersat_gosterilecek_il_id, sersat_ilce_id, sersat_il, sersat_ilce, sersat_telefon, sersat_siralama) VALUES ($1,$2,$3,$4,$5,$6,$6,$7,'İl','İlçe','0212 000 00 00',$8)",
                prefix + r.name, c["marka"][r.ix[0]], c["tip"][r.ix[1]], c["grup"][r.ix[2]], r.active ? 1 : 0, il, ilce, order);
        }
        return c;
    }

    // The name of the checkbox whose caption is `caption`.
    static string Box(Browser b, string caption) =>
        Regex.Match(b.Html, @"name=""([^""]+)""[^>]*/> " + caption + "</label>").Groups[1].Value;

    [Fact]
    public void FinderListsActiveFirmsAndFiltersByBrandTypePlaceSearchesLoadsMoreAndResets()
    {
        string p = "Frm" + Code();
        // These firms have siralama 900 and the extra ones 800, all in il 34.
        var c = Firms(p, 900);
        for (int i = 0; i < 12; i++) site.Sql("INSERT INTO sersat_tablosu (sersat_adi, sersat_durum, sersat_il_id, sersat_siralama) VALUES ($1, 1, 34, 800)", $"{p}X{i:00}");
        var b = site.Browser();
        b.Get("/servis-ve-saticilar");
        // All twelve names on the first page are expected to be this test's: P1–P3 and X00–X08. P4
        // is inactive and P5 lies outside il 34.
        Assert.Equal(["P1", "P2", "P3", "X00", "X01", "X02", "X03", "X04", "X05", "X06", "X07", "X08"], Shown(b.Html, p));

        // Box finds a checkbox by its caption, the inserted marka name. Checking marka 0 and 1
        // shows P1, P2 and P5; P5 is included although it is in il 6.
        b.Click("Filtrele", (Box(b, p + "m0"), "on"), (Box(b, p + "m1"), "on"));
        Assert.Equal($"?marka={c["marka"][0]}/{c["marka"][1]}", b.Url.Query);
        Assert.Equal(["P1", "P2", "P5"], Shown(b.Html, p));
        // Adding tip index 0 keeps P1 and P5, because P2 has tip index 1.
        b.Click("Filtrele", (Box(b, p + "t0"), "on"));
        Assert.Equal($"?marka={c["marka"][0]}/{c["marka"][1]}&tip={c["tip"][0]}", b.Url.Query);
        Assert.Equal(["P1", "P5"], Shown(b.Html, p));
        // Choosing il 34 drops P5 and lists İstanbul's ilçe names, Beşiktaş among them.
        b.Click("IlSec", ("IlSec", "34"));
        Assert.EndsWith("&il=34", b.Url.Query);
        Assert.Equal(["P1"], Shown(b.Html, p));
        Assert.Contains("Beşiktaş", b.Html);
        // P2 is the firm in ilçe 14, but the tip filter already excludes it.
        b.Click("IlceSec", ("IlceSec", "14"));
        Assert.EndsWith("&il=34&ilceler=14", b.Url.Query);
        Assert.Empty(Shown(b.Html, p));
        b.Click("FilitreReset");
        Assert.Equal("/servis-ve-saticilar", b.Url.PathAndQuery);

        b.Click("SerSatSearch", ("SerSatSearch", p + "P"));
        Assert.Equal($"?arama={p}P", b.Url.Query);
        Assert.Equal(["P1", "P2", "P3", "P5"], Shown(b.Html, p));

        b.Get("/servis-ve-saticilar");
        b.Click("DahaCokFirma");
        Assert.Equal("?firma-yukle=2", b.Url.Query);
        // The count covers every active firm in il 34 in the table, and every <h3> on the page is
        // counted.
        Assert.Equal(Math.Min(20L, (long)site.Sql("SELECT COUNT(*) FROM sersat_tablosu WHERE sersat_durum=1 AND sersat_il_id=34")),
            Regex.Matches(b.Html, "<h3>").Count);

        b.Get("/servis-ve-saticilar");
        b.Headers.Add("X-MicrosoftAjax", "Delta=true");
        // The X-MicrosoftAjax header and __ASYNCPOST turn this into an UpdatePanel partial post.
        // The answer must be a pageRedirect to il=35.
        b.Click("IlSec", ("IlSec", "35"), ("__ASYNCPOST", "true"),
            ("ctl00$ContentPlaceHolder1$ScriptManager1", "ctl00$ContentPlaceHolder1$UpdatePanel1|ctl00$ContentPlaceHolder1$IlSec"));
        Assert.EndsWith("|pageRedirect||/servis-ve-saticilar?il=35|", b.Html);
    }

    [Fact]
    public void FinderFiltersTakeTwoValuesAloneAndWithAnotherFilter()
    {
        string p = "Fq" + Code();
        var c = Firms(p, 0);
        string Q(int f, params int[] v) => FirmFilters[f] + "=" + string.Join("/", v.Select(i => c[FirmFilters[f]][i]));
        var b = site.Browser();
        for (int i = 0; i < 3; i++)
        {
            int j = (i + 1) % 3;
            Assert.Equal(Expect(ix => ix[i] < 2), Shown(b.Get("/servis-ve-saticilar?" + Q(i, 0, 1)), p));
            Assert.Equal(Expect(ix => ix[i] < 2 && ix[j] == 0), Shown(b.Get($"/servis-ve-saticilar?{Q(i, 0, 1)}&{Q(j, 0)}"), p));
            Assert.Equal(Expect(ix => ix[i] == 1 && ix[j] > 0), Shown(b.Get($"/servis-ve-saticilar?{Q(i, 1)}&{Q(j, 1, 2)}"), p));
        }
        // P1 is in ilçe 13 and P2 in ilçe 14. P5 is excluded by il 34.
        Assert.Equal(["P1", "P2"], Shown(b.Get($"/servis-ve-saticilar?{Q(0, 0, 1)}&il=34&ilceler=13/14"), p));
        Assert.Equal(["P5"], Shown(b.Get("/servis-ve-saticilar?il=6/7&ilceler=5/9"), p));
        Assert.Equal(["P5"], Shown(b.Get("/servis-ve-saticilar?il=6&ilceler=5/6"), p));
        // Two search terms are joined by '/'. The il filter leaves only P5.
        Assert.Equal(["P5"], Shown(b.Get($"/servis-ve-saticilar?il=6&arama={p}P5/{p}P1"), p));
        site.Sql("UPDATE sersat_tablosu SET sersat_marka_kodu='7' WHERE sersat_adi=$1", p + "P5"); // a one-character brand code
        // P5's tip index is 0, so it stays with tip codes 0 and 1.
        Assert.Equal(["P5"], Shown(b.Get($"/servis-ve-saticilar?marka=7&{Q(1, 0, 1)}"), p));
    }
}
