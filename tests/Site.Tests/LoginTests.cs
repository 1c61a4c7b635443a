using Xunit;

namespace Site.Tests;

[Collection("site")]
public class LoginTests(Site site)
{
    [Fact]
    public void LoginFormChecksEmptyFieldsBeforeTheDatabase()
    {
        var browser = site.Browser();
        Assert.Contains("MailAdres", browser.Get("/giris"));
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
        Assert.EndsWith("/complainer/page_not_found.aspx", browser.Url.AbsolutePath);
        Assert.Contains("Sayfa Bulunamadı", browser.Html);
    }
}
