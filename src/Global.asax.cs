/*
 * Registers the site's friendly URLs when the application starts. Each extension-less path maps to
 * an .aspx page under the site root or the panel and login folders. Application_Start passes the
 * shared RouteTable.Routes collection to ModerURL, which adds every route before any request is
 * routed. Many URLs point to the same physical page. Those pages (destek.aspx, guncel.aspx and the
 * master page) then tell them apart by comparing Request.FilePath with the route URL, so a path
 * changed here must also be changed in those comparisons.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.Routing;
using LorveRia;

namespace LorveRia
{
    public class Global : System.Web.HttpApplication
    {

        protected void Application_Start(object sender, EventArgs e)
        {
            // Application_Start runs once per application start, so the routes are in the shared
            // table before the first request is matched. Route names must be unique in the
            // collection, so registering the same names a second time would make MapPageRoute
            // throw.
            ModerURL(RouteTable.Routes);
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }

        //ModerURl kısmı routerların olduğu kısım burasının tüm Requestlerden önce gelmesi sorun oluyordu onu cozdugumuz yer.
        private void ModerURL(RouteCollection routes)

        {
            // Each call takes a route name, a URL pattern and the page that serves it. Routes are
            // tried in the order they are added and the first matching pattern wins. The literal
            // patterns here all differ in text, so their order does not change which page serves a
            // request.
            routes.MapPageRoute("anasayfa", "anasayfa", "~/default.aspx");
            routes.MapPageRoute("kvkk", "kvkk", "~/yasal.aspx");

            // Seven URLs are served by kurumsal.aspx. The master page bolds its kurumsal link for
            // six of these paths, every one except /kurumsal itself.
            routes.MapPageRoute("kurumsal", "kurumsal", "~/kurumsal.aspx");
            routes.MapPageRoute("hakkimizda", "hakkimizda", "~/kurumsal.aspx");
            routes.MapPageRoute("haier", "haier", "~/kurumsal.aspx");
            routes.MapPageRoute("midea", "midea", "~/kurumsal.aspx");
            routes.MapPageRoute("tanitim-filimleri", "tanitim-filimleri", "~/kurumsal.aspx");
            routes.MapPageRoute("belgelerimiz", "belgelerimiz", "~/kurumsal.aspx");
            routes.MapPageRoute("referanslarimiz", "referanslarimiz", "~/kurumsal.aspx");

            routes.MapPageRoute("urunlerimiz", "urunlerimiz", "~/urunlerimiz.aspx");
            // Parameters are filled from path segments and have no defaults. So
            // /urunlerimiz/12/klima matches with urun_id "12" and urun_adi "klima", while
            // /urunlerimiz/12 matches neither this route nor the literal one above.
            routes.MapPageRoute("urunlerimiz/{urun_id}/{urun_adi}", "urunlerimiz/{urun_id}/{urun_adi}", "~/urunlerimiz.aspx");

            routes.MapPageRoute("servis-ve-saticilar", "servis-ve-saticilar", "~/servisler-ve-saticilar.aspx");


            // haberler, projelerimiz and duyurular all render guncel.aspx, which treats the three
            // paths alike and shows the same news list.
            routes.MapPageRoute("haberler", "haberler", "~/guncel.aspx");


            // sss, destek and the two parameterized destek routes share destek.aspx. The page
            // redirects a bare /destek to sss and picks the list or detail view from the route
            // values that are present.
            routes.MapPageRoute("sss", "sss", "~/destek.aspx");
            routes.MapPageRoute("destek", "destek", "~/destek.aspx");
            routes.MapPageRoute("destek/{menu_kodu}/{menu_linki}", "destek/{menu_kodu}/{menu_linki}", "~/destek.aspx");
            // The URL pattern puts destek_id in the third segment and destek_icerik_linki last.
            // For example, /destek/K1/baslik/42/icerik gives destek_linki_kodu "K1", destek_linki
            // "baslik" and destek_id "42". This pattern has five segments and the one above has
            // three, so a URL matches at most one of them.
            routes.MapPageRoute("destek/{destek_linki_kodu}/{destek_linki}/{destek_icerik_linki}/{destek_id}", "destek/{destek_linki_kodu}/{destek_linki}/{destek_id}/{destek_icerik_linki}", "~/destek.aspx");
            routes.MapPageRoute("projelerimiz", "projelerimiz", "~/guncel.aspx");
            routes.MapPageRoute("duyurular", "duyurular", "~/guncel.aspx");


            routes.MapPageRoute("bize-ulasin", "bize-ulasin", "~/bize-ulasin.aspx");
            routes.MapPageRoute("iletisim", "iletisim", "~/bize-ulasin.aspx");
            routes.MapPageRoute("iletisim-formu", "iletisim-formu", "~/bize-ulasin.aspx");
            routes.MapPageRoute("yetkili-servis-satici-basvurusu", "yetkili-servis-satici-basvurusu", "~/bize-ulasin.aspx");
            routes.MapPageRoute("insan-kaynaklari", "insan-kaynaklari", "~/bize-ulasin.aspx");


            // Several action-like panel URLs map onto one admin page each, such as these five onto
            // panel/servis-destek.aspx. These routes carry no route values, so only the requested
            // path tells them apart.
            routes.MapPageRoute("panel/yazilim-destek", "panel/yazilim-destek", "~/panel/servis-destek.aspx");
            routes.MapPageRoute("panel/destek-olustur", "panel/destek-olustur", "~/panel/servis-destek.aspx");
            routes.MapPageRoute("panel/talep-olustur", "panel/talep-olustur", "~/panel/servis-destek.aspx");
            routes.MapPageRoute("panel/vltalep", "panel/vltalep", "~/panel/servis-destek.aspx");
            routes.MapPageRoute("panel/vldestek", "panel/vldestek", "~/panel/servis-destek.aspx");
            routes.MapPageRoute("panel/kullanicilar", "panel/kullanicilar", "~/panel/kullanicilar.aspx");
            routes.MapPageRoute("panel/yonetim", "panel/yonetim", "~/panel/default.aspx");
            routes.MapPageRoute("panel/footer", "panel/footer", "~/panel/footer.aspx");

            routes.MapPageRoute("panel/guncel", "panel/guncel", "~/panel/guncel.aspx");
            routes.MapPageRoute("panel/guncel-ekle", "panel/guncel-ekle", "~/panel/guncel.aspx");
            routes.MapPageRoute("panel/yasal", "panel/yasal", "~/panel/yasal.aspx");

            // The bare panel URL and panel/yonetim both serve panel/default.aspx.
            routes.MapPageRoute("panel", "panel", "~/panel/default.aspx");
            routes.MapPageRoute("panel/ayarlar", "panel/ayarlar", "~/panel/ayarlar.aspx");
            routes.MapPageRoute("panel/iletisim", "panel/iletisim", "~/panel/iletisim.aspx");
            routes.MapPageRoute("panel/seo", "panel/seo", "~/panel/seo.aspx");
            routes.MapPageRoute("panel/slide", "panel/slide", "~/panel/slide.aspx");


            routes.MapPageRoute("panel/referanslar", "panel/referanslar", "~/panel/referanslar.aspx");
            routes.MapPageRoute("panel/referans-ekle", "panel/referans-ekle", "~/panel/referanslar.aspx");

            routes.MapPageRoute("panel/sss-listesi", "panel/sss-listesi", "~/panel/destek.aspx");
            routes.MapPageRoute("panel/sss-ekle", "panel/sss-ekle", "~/panel/destek.aspx");
            routes.MapPageRoute("panel/destek", "panel/destek", "~/panel/destek.aspx");
            routes.MapPageRoute("panel/destek-menusu", "panel/destek-menusu", "~/panel/destek.aspx");
            routes.MapPageRoute("panel/destek-icerigi-ekle", "panel/destek-icerigi-ekle", "~/panel/destek.aspx");

            routes.MapPageRoute("panel/kurumsal", "panel/kurumsal", "~/panel/kurumsal.aspx");
            routes.MapPageRoute("panel/hakkimizda", "panel/hakkimizda", "~/panel/kurumsal.aspx");
            routes.MapPageRoute("panel/haier", "panel/haier", "~/panel/kurumsal.aspx");
            routes.MapPageRoute("panel/midea", "panel/midea", "~/panel/kurumsal.aspx");
            routes.MapPageRoute("panel/tanitim-flimleri", "panel/tanitim-flimleri", "~/panel/kurumsal.aspx");
            routes.MapPageRoute("panel/tanitim-filmi-ekle", "panel/tanitim-filmi-ekle", "~/panel/kurumsal.aspx");
            routes.MapPageRoute("panel/belgelerimiz", "panel/belgelerimiz", "~/panel/kurumsal.aspx");
            routes.MapPageRoute("panel/belge-ekle", "panel/belge-ekle", "~/panel/kurumsal.aspx");

            routes.MapPageRoute("panel/servis-ve-satici", "panel/servis-ve-satici", "~/panel/servis-satici.aspx");
            routes.MapPageRoute("panel/servis-satici-ekle", "panel/servis-satici-ekle", "~/panel/servis-satici.aspx");
            routes.MapPageRoute("panel/servis-satici-tipi-ekle", "panel/servis-satici-tipi-ekle", "~/panel/servis-satici.aspx");
            routes.MapPageRoute("panel/servis-satici-marka-ekle", "panel/servis-satici-marka-ekle", "~/panel/servis-satici.aspx");
            routes.MapPageRoute("panel/servis-satici-grup-ekle", "panel/servis-satici-grup-ekle", "~/panel/servis-satici.aspx");

            routes.MapPageRoute("panel/urun", "panel/urun", "~/panel/urun.aspx");
            routes.MapPageRoute("panel/marka-ekle", "panel/marka-ekle", "~/panel/urun.aspx");
            routes.MapPageRoute("panel/grup-ekle", "panel/grup-ekle", "~/panel/urun.aspx");
            routes.MapPageRoute("panel/tur-ekle", "panel/tur-ekle", "~/panel/urun.aspx");
            routes.MapPageRoute("panel/cins-ekle", "panel/cins-ekle", "~/panel/urun.aspx");
            routes.MapPageRoute("panel/kapasite-ekle", "panel/kapasite-ekle", "~/panel/urun.aspx");
            routes.MapPageRoute("panel/urun-ekle", "panel/urun-ekle", "~/panel/urun.aspx");
            routes.MapPageRoute("panel/tip-ekle", "panel/tip-ekle", "~/panel/urun.aspx");

            routes.MapPageRoute("login/giris", "login/giris", "~/login/login-select.aspx");
            routes.MapPageRoute("giris", "giris", "~/login/login.aspx");
            routes.MapPageRoute("cikis", "cikis", "~/login/cikis.aspx");

        }
    }
}
