/*
 * Drives the sign-in form, the panel's guard and sign-out through Browser objects from the shared
 * Site fixture. Each test checks pages, final addresses, the moderncerez cookie and database rows
 * read back with Site.Sql. xUnit gives every class in the "site" collection one fixture instance
 * and runs those classes one after another.
 */
using Xunit;

namespace Site.Tests;

[Collection("site")]
public class LoginTests(Site site)
{
    [Fact]
    public void LoginFormChecksEmptyFieldsBeforeTheDatabase()
    {
        var browser = site.Browser();
        // The Get loads the form that each Click then posts back with the listed fields. Asserting
        // the field name shows that the form was rendered.
        Assert.Contains("MailAdres", browser.Get("/giris"));
        // Each blank field is posted with the other one filled, so each message is tied to its own
        // field.
        Assert.Contains("Mail Alanı Boş", browser.Click("GirisYap", ("MailAdres", ""), ("Sifre", "x")));
        Assert.Contains("Şifre Alanı Boş", browser.Click("GirisYap", ("MailAdres", "a@b.example"), ("Sifre", "")));
    }

    [Fact]
    public void LoginSelectPageAnswers()
    {
        var browser = site.Browser();
        browser.Get("/login/giris");
        Assert.Equal(200, (int)browser.Status);
        Assert.Contains("/giris", browser.Html);
    }

    [Fact]
    public void UnknownAddressShowsNotFoundPage()
    {
        var browser = site.Browser();
        browser.Get("/yok-boyle-bir-sayfa");
        // Url is the address after redirects, so the not-found page's path is checked there rather
        // than the requested path.
        Assert.EndsWith("/complainer/page_not_found.aspx", browser.Url.AbsolutePath);
        Assert.Contains("Sayfa Bulunamadı", browser.Html);
    }

    [Fact]
    public void SignInSetsCookieAndPanelShowsUserAndUpdates()
    {
        // The row is inserted before signing in, so the panel page loaded right after sign-in must
        // already list it.
        site.Sql("INSERT INTO guncelleme_tablosu (guncelleme_baslik, guncelleme_icerik) VALUES ('Sürüm 9.9', 'Yeni panel')");
        var browser = site.SignedIn();
        Assert.Equal("/panel/", browser.Url.AbsolutePath);
        Assert.NotNull(browser.Cookies.GetCookies(browser.Url)["moderncerez"]);
        // The stored password column must not contain the plain password Panel.2026 that the admin
        // signs in with.
        Assert.DoesNotContain("Panel.2026", site.Sql("SELECT kullanici_sifre FROM kullanici_tablosu WHERE kullanici_mail='admin@site.example'").ToString());
        Assert.Contains("Site Yöneticisi", browser.Html);
        Assert.Contains("Sürüm 9.9", browser.Html);
        browser.Get("/panel/kullanicilar");
        Assert.Contains("Kullanıcılar", browser.Html);
        Assert.Contains("Site Yöneticisi", browser.Html);
        // With the cookie present, the sign-in choice page sends the browser straight on to
        // /panel/.
        browser.Get("/login/giris");
        Assert.Equal("/panel/", browser.Url.AbsolutePath);
    }

    [Fact]
    public void SignInRefusesUnknownMailAndWrongPassword()
    {
        var browser = site.Browser();
        browser.Get("/giris");
        // An unknown mail and a known mail with a wrong password get different messages, and
        // neither attempt leaves the cookie set.
        Assert.Contains("Mailiniz Hatalı Yada Bu Mail Adresi Yok", browser.Click("GirisYap", ("MailAdres", "yok@site.example"), ("Sifre", "x")));
        Assert.Contains("Şifreniz Hatalı", browser.Click("GirisYap", ("MailAdres", "admin@site.example"), ("Sifre", "yanlis")));
        Assert.Null(browser.Cookies.GetCookies(browser.Url)["moderncerez"]);
    }

    [Fact]
    public void PanelWithoutCookieSendsToSignIn()
    {
        var browser = site.Browser();
        foreach (var path in new[] { "/panel", "/panel/yonetim" })
        {
            browser.Get(path);
            Assert.Equal("/giris", browser.Url.AbsolutePath);
        }
        // A panel page acts on its query only behind the sign-in: its delete link does nothing here.
        var id = site.Sql("INSERT INTO referans_tablosu (referans_baslik, referans_durum) VALUES ('Kalan', 1) RETURNING referans_id");
        browser.Get($"/panel/referanslar?silme=tamam&referans_sil={id}");
        Assert.Equal("/giris", browser.Url.AbsolutePath);
        // The row survives the request that had no sign-in. The count is compared with 1L because
        // Assert.Equal compares a boxed long only with another long.
        Assert.Equal(1L, site.Sql("SELECT COUNT(*) FROM referans_tablosu WHERE referans_id=$1", id));
        // A cookie with the user's fields but without the sign-in's ticket is not taken.
        browser.Cookies.Add(new Uri(site.BaseUrl), new System.Net.Cookie("moderncerez", "kullanici_adi=Site&kullanici_kod=100000001"));
        browser.Get("/panel");
        Assert.Equal("/giris", browser.Url.AbsolutePath);
    }

    [Fact]
    public void SignInCookieIsSentOnlyFromTheSiteItself()
    {
        // Redirects are not followed, so the sign-in response's own Set-Cookie headers stay
        // readable in SetCookies.
        var browser = new Browser(site.BaseUrl, followRedirects: false);
        browser.Get("/giris");
        browser.Click("GirisYap", ("MailAdres", "admin@site.example"), ("Sifre", "Panel.2026"));
        // SameSite=Strict stops browsers from sending the cookie on requests that start from other
        // sites.
        Assert.Contains(browser.SetCookies, c => c.StartsWith("moderncerez=") && c.Contains("SameSite=Strict"));
    }

    [Fact]
    public void SignOutRemovesCookie()
    {
        var browser = site.SignedIn();
        // Sign-out redirects to /giris and drops the cookie, and a later /panel request is sent
        // back to sign-in as well.
        browser.Get("/cikis");
        Assert.Equal("/giris", browser.Url.AbsolutePath);
        Assert.Null(browser.Cookies.GetCookies(browser.Url)["moderncerez"]);
        browser.Get("/panel");
        Assert.Equal("/giris", browser.Url.AbsolutePath);
    }
}
