/*
 * Exercises the panel's support menu, support content, FAQ, software-support and request screens
 * with a signed-in browser. Each change is verified in the database and, where one exists, on the
 * public page. Tag is a seven-digit suffix taken once per process from the clock and shared by
 * every test in the class, so texts differ from earlier runs. Most steps build panel URLs
 * directly, using query flags such as pasif=tamam, aktif=tamam or silme=tamam with a row id read
 * back through Id.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Site.Tests;

[Collection("site")]
public class PanelSupportTests(Site site)
{
    /// <summary>
    /// The last seven characters of DateTime.Now.Ticks: ticks ending in …4821937 give "4821937".
    /// Being static, it is fixed for the whole process.
    /// </summary>
    static readonly string Tag = DateTime.Now.Ticks.ToString()[^7..];

    /// <summary>
    /// Runs a scalar query and converts the result to long; a null result becomes 0.
    /// </summary>
    long Id(string sql, params object[] values) => Convert.ToInt64(site.Sql(sql, values));

    [Fact]
    public void SupportMenuAddEditStatesDeleteAndMultiDelete()
    {
        var b = site.SignedIn();
        // Three menus: one is edited, toggled and deleted alone, and the other two are removed
        // together by the multi-delete.
        string[] names = { $"Kılavuz {Tag}", $"Video {Tag}", $"Belge {Tag}" };
        foreach (var name in names)
        {
            // The add page is reloaded before each add, so every click starts from the empty form.
            b.Get("/panel/destek-menusu");
            Assert.Contains("Menü Ekleme Başarılı", b.Click("MenuEkle", ("MenuAdi", name)));
        }
        var ids = names.Select(n => Id("SELECT menu_id FROM menu_tablosu WHERE menu_adi=$1", n)).ToArray();
        b.Get($"/panel/destek-menusu?menu_edit={ids[0]}");
        b.Click("MenuGuncelle", ("MenuAdi", $"Şema {Tag}"));
        // Renaming rebuilds the link from the new name: "Şema 4821937" becomes "sema-4821937", in
        // lower case, with Ş turned into s and the space into a hyphen.
        Assert.Equal($"sema-{Tag}", site.Sql("SELECT menu_linki FROM menu_tablosu WHERE menu_id=$1", ids[0]));
        b.Get($"/panel/destek-menusu?menu_edit={ids[1]}");
        // Giving the second menu the name now held by the first is refused with a duplicate
        // message, and its own name stays unchanged.
        Assert.Contains("Aynı Menu İsminde Bir Menü Var", b.Click("MenuGuncelle", ("MenuAdi", $"Şema {Tag}")));
        Assert.Equal(names[1], site.Sql("SELECT menu_adi FROM menu_tablosu WHERE menu_id=$1", ids[1]));
        // /destek shows active menus by name, which lets the state links below be checked there.
        Assert.Contains($"Şema {Tag}", b.Get("/destek"));
        b.Get($"/panel/destek-menusu?pasif=tamam&menu_id={ids[0]}");
        Assert.Contains("Menü Pasif", b.Html);
        Assert.DoesNotContain($"Şema {Tag}", b.Get("/destek"));
        b.Get($"/panel/destek-menusu?aktif=tamam&menu_id={ids[0]}");
        Assert.Contains($"Şema {Tag}", b.Get("/destek"));
        b.Get($"/panel/destek-menusu?silme=tamam&menu_sil={ids[0]}");
        Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM menu_tablosu WHERE menu_id=$1", ids[0]));

        b.Get("/panel/destek-menusu");
        // Finds the checkbox name for an id: a name ending in SilmeCokluSecim whose tag is
        // followed directly by a span holding the id. It yields an empty string when nothing
        // matches.
        string Box(long id) => Regex.Match(b.Html, $@"name=""([^""]+SilmeCokluSecim)""[^<]*>\s*<span[^>]*>{id}<").Groups[1].Value;
        // "on" is the value a checked box posts. Ticking both remaining menus and pressing
        // CokluSil must delete both rows.
        b.Click("CokluSil", (Box(ids[1]), "on"), (Box(ids[2]), "on"));
        Assert.Contains("Seçili Menuler Silindi", b.Html);
        Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM menu_tablosu WHERE menu_id IN ($1,$2)", ids[1], ids[2]));
    }

    [Fact]
    public void SupportContentAddEditStatesDeleteAndImageCheck()
    {
        // The content needs a menu to belong to. One is inserted directly with code "7" plus Tag
        // and link "kurulum-" plus Tag, e.g. "74821937" and "kurulum-4821937".
        string kod = "7" + Tag, link = $"kurulum-{Tag}";
        site.Sql("INSERT INTO menu_tablosu (menu_adi, menu_kodu, menu_durumu, menu_linki) VALUES ($1,$2,1,$3)", $"Kurulum {Tag}", kod, link);
        var b = site.SignedIn();
        (string, object)[] Fields(string name, string file) => new (string, object)[] { ("IcerikMenusKategorisi", kod), ("IcerikDurumu", "1"),
            ("IcerikKonusu", $"Konu {Tag}"), ("IcerikAdi", name), ("IcerikAciklamasi", $"Metin {Tag}"), ("IcerikRerim", (file, Site.Png)) };
        b.Get("/panel/destek-icerigi-ekle");
        // x.exe carries PNG bytes yet is refused, so the check goes by the file name; no row may
        // be stored.
        Assert.Contains("Sadece Resim Dosyası", b.Click("IcerikEkle", Fields($"Zararlı {Tag}", "x.exe")));
        Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM destek_tablosu WHERE destek_adi=$1", $"Zararlı {Tag}"));
        b.Get("/panel/destek-icerigi-ekle");
        Assert.Contains("İçerik Başarıyla Eklendi", b.Click("IcerikEkle", Fields($"Ilk Adım {Tag}", "a.png")));
        long id = Id("SELECT destek_id FROM destek_tablosu WHERE destek_adi=$1", $"Ilk Adım {Tag}");
        string image = (string)site.Sql("SELECT destek_resmi FROM destek_tablosu WHERE destek_id=$1", id);
        // The stored path is ../img/destek/ followed by a name of hex digits and hyphens ending in
        // .png. The file under src must hold exactly the uploaded bytes and is deleted straight
        // away.
        Assert.Matches(@"^\.\./img/destek/[-0-9a-f]+\.png$", image);
        string file = Path.Combine(site.Root, "src", image[3..]);
        Assert.Equal(Site.Png, File.ReadAllBytes(file));
        File.Delete(file);
        // The content takes its link from the chosen menu's link.
        Assert.Equal(link, site.Sql("SELECT destek_linki FROM destek_tablosu WHERE destek_id=$1", id));

        b.Get($"/panel/destek?destek_edit={id}");
        Assert.Contains($"Metin {Tag}", b.Html);
        b.Click("IcerikGuncelle", ("IcerikAdi", $"Son Adım {Tag}"));
        Assert.Contains("İçerik Güncellendi", b.Html);
        // An update without a file keeps the stored image path.
        Assert.Equal(image, site.Sql("SELECT destek_resmi FROM destek_tablosu WHERE destek_id=$1", id));
        // The detail address is menu code, menu link, id and a slug of the new name: "Son Adım
        // 4821937" gives "son-adim-4821937".
        string detail = $"/destek/{kod}/{link}/{id}/son-adim-{Tag}";
        Assert.Contains(detail, b.Get($"/destek/{kod}/{link}"));
        Assert.Contains($"Metin {Tag}", b.Get(detail));
        b.Get($"/panel/destek?pasif=tamam&destek_id={id}");
        Assert.Contains("İçerik Pasif", b.Html);
        Assert.DoesNotContain($"Metin {Tag}", b.Get(detail));
        b.Get($"/panel/destek?aktif=tamam&destek_id={id}");
        Assert.Contains($"Metin {Tag}", b.Get(detail));
        b.Get($"/panel/destek?silme=tamam&destek_sil={id}");
        Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM destek_tablosu WHERE destek_id=$1", id));
    }

    [Fact]
    public void FaqAddEditReorderStatesDelete()
    {
        var b = site.SignedIn();
        // Starts 10 above the current highest order so the new questions sort after existing ones
        // and the orders just below top are free for the last check. COALESCE makes top 10 on an
        // empty table.
        long top = Convert.ToInt64(site.Sql("SELECT COALESCE(MAX(ss_sirasi),0) FROM sss_tablosu")) + 10;
        void Add(string q, long order)
        {
            b.Get("/panel/sss-ekle");
            Assert.Contains("SSS Başarıyla Eklendi", b.Click("ssseklebutton", ("sssdurumu", "1"), ("SssSirasi", order.ToString()), ("sssbaslik", q), ("sssicerik", "Cevap " + q)));
        }
        string q1 = $"Soru Bir {Tag}", q2 = $"Soru İki {Tag}";
        Add(q1, top);
        Add(q2, top + 1);
        long id1 = Id("SELECT sss_id FROM sss_tablosu WHERE sss_adi=$1", q1), id2 = Id("SELECT sss_id FROM sss_tablosu WHERE sss_adi=$1", q2);
        b.Get($"/panel/sss-ekle?sss_edit={id2}");
        // Typing an order already in use posts back and names the question holding it, here q1 at
        // top, in bold.
        Assert.Contains($"<b>{q1}</b>", b.Click("SssSirasi", ("SssSirasi", top.ToString())));
        b.Click("sssguncellebutton", ("SssSirasi", top.ToString()), ("sssbaslik", q2 + " Yeni"));
        Assert.Contains("SSS Başarıyla Güncellendi", b.Html);
        Assert.Equal(top, site.Sql("SELECT ss_sirasi FROM sss_tablosu WHERE sss_id=$1", id2));
        // Moving q2 to top pushes q1 past the highest order in use, which is q2's old top+1. With
        // top 30: before, q1 is 30 and q2 is 31; after, q2 is 30 and q1 is 32.
        Assert.Equal(top + 2, site.Sql("SELECT ss_sirasi FROM sss_tablosu WHERE sss_id=$1", id1));
        string html = b.Get("/sss");
        // The public list must follow the orders, putting the renamed q2 before q1.
        Assert.True(html.IndexOf(q2 + " Yeni") >= 0 && html.IndexOf(q2 + " Yeni") < html.IndexOf(q1));
        b.Get($"/panel/sss-listesi?pasif=tamam&sss_id={id1}");
        Assert.Contains("SSS Pasif", b.Html);
        Assert.DoesNotContain(q1, b.Get("/sss"));
        b.Get($"/panel/sss-listesi?aktif=tamam&sss_id={id1}");
        Assert.Contains(q1, b.Get("/sss"));
        b.Get($"/panel/sss-listesi?silme=tamam&sss_sil={id1}");
        Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM sss_tablosu WHERE sss_id=$1", id1));

        // A question added on a used order moves that one past the highest order, whatever was added last.
        Add($"Soru Üç {Tag}", top - 1);
        // Once q1 is deleted, q2 at top holds the highest order, and the free top-1 takes the
        // third question. Adding the fourth at top collides with q2, which then moves to top+1.
        Add($"Soru Dört {Tag}", top);
        Assert.Equal(top + 1, site.Sql("SELECT ss_sirasi FROM sss_tablosu WHERE sss_id=$1", id2));
    }

    [Fact]
    public void SoftwareSupportAddEditStatesDelete()
    {
        var b = site.SignedIn();
        b.Get("/panel/destek-olustur");
        Assert.Contains("Destek Talebiniz Başarıyla Eklendi", b.Click("DestekEkle", ("DestekBasligi", $"Yazıcı {Tag}"), ("DestekAciklamasi", $"Ayarlar {Tag}")));
        // The id column of vldestek_tablosu is itself named vldestek.
        long id = Id("SELECT vldestek FROM vldestek_tablosu WHERE vldestek_baslik=$1", $"Yazıcı {Tag}");
        b.Get($"/panel/destek-olustur?destek_edit={id}");
        Assert.Contains($"Ayarlar {Tag}", b.Html);
        b.Click("DestekGuncelle", ("DestekBasligi", $"Tarayıcı {Tag}"));
        // The panel list must show the updated title.
        Assert.Contains($"Tarayıcı {Tag}", b.Get("/panel/vldestek"));
        b.Get($"/panel/vldestek?pasif=tamam&destek_id={id}");
        Assert.Equal(0L, site.Sql("SELECT vldestek_durumu FROM vldestek_tablosu WHERE vldestek=$1", id));
        b.Get($"/panel/vldestek?aktif=tamam&destek_id={id}");
        Assert.Equal(1L, site.Sql("SELECT vldestek_durumu FROM vldestek_tablosu WHERE vldestek=$1", id));
        b.Get($"/panel/vldestek?silme=tamam&destek_sil={id}");
        Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM vldestek_tablosu WHERE vldestek=$1", id));
    }

    [Fact]
    public void RequestsAddEditDoneStatesDelete()
    {
        var b = site.SignedIn();
        b.Get("/panel/talep-olustur");
        Assert.Contains("Talebiniz Başarıyla Eklendi", b.Click("talepolusturma", ("TalepBasligi", $"Rapor {Tag}"), ("TalepIcerigi", $"Aylık {Tag}")));
        long id = Id("SELECT vltalep_id FROM vltalep_tablosu WHERE vltalep_baslik=$1", $"Rapor {Tag}");
        // No page marks a request done (see the report); the list shows the flag the database holds.
        site.Sql("UPDATE vltalep_tablosu SET vltalep_yapildimi=1 WHERE vltalep_id=$1", id);
        Assert.Contains("Bu Görev yapıldı !", b.Get("/panel/vltalep"));
        b.Get($"/panel/talep-olustur?talep_edit={id}");
        Assert.Contains($"Aylık {Tag}", b.Html);
        b.Click("talepguncelleme", ("TalepBasligi", $"Özet {Tag}"));
        Assert.Contains($"Özet {Tag}", b.Get("/panel/vltalep"));
        // Saving the edited request resets the done flag set above to 0.
        Assert.Equal(0L, site.Sql("SELECT vltalep_yapildimi FROM vltalep_tablosu WHERE vltalep_id=$1", id));
        b.Get($"/panel/vltalep?pasif=tamam&talep_id={id}");
        Assert.Equal(0L, site.Sql("SELECT vltalep_durumu FROM vltalep_tablosu WHERE vltalep_id=$1", id));
        b.Get($"/panel/vltalep?aktif=tamam&talep_id={id}");
        Assert.Equal(1L, site.Sql("SELECT vltalep_durumu FROM vltalep_tablosu WHERE vltalep_id=$1", id));
        b.Get($"/panel/vltalep?silme=tamam&talep_sil={id}");
        Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM vltalep_tablosu WHERE vltalep_id=$1", id));
    }
}
