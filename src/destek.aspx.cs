/*
 * Renders the support section for /destek, /sss and the two parameterized destek routes from one
 * Page_Load, opening and closing a single SqlConnection around each query. It binds the active
 * support menu first, applies the SEO row with seo_sayfasi_id 6, then sends a bare /destek to sss.
 * Route values and the path choose which panel appears. menu_kodu lists that menu's entries,
 * destek_id shows one entry in detail, and /sss lists the active questions. The menu repeater has
 * to be bound before the highlight loops run, because they walk its items to mark the matching
 * menu code as active.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LorveRia
{
    public partial class destek : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            //Burada Bu Sayfa İçeriğindeki Bütün Menü Ogeleri İle Url Menü Kodu Denk Geliyormu Onu Kontrol Ediyoruz
            // Denk GELİYORSA AKTİF GÖZÜKÜYOR.
            string connstring = System.Configuration.ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglanti = new SqlConnection(connstring);
            baglanti.Open();
            // Binding happens here, before any branch, because the highlight loops below iterate
            // MenuRepet.Items. If the query or bind fails, the empty catch leaves the menu with no
            // items and nothing gets highlighted.
            SqlCommand komutform = new SqlCommand("Select * from menu_tablosu where menu_durumu=1", baglanti);
            try
            {
                SqlDataReader drform = komutform.ExecuteReader();
                MenuRepet.DataSource = drform;
                MenuRepet.DataBind();
                drform.Close();
            }
            catch { }
            finally { baglanti.Close(); }
            // Close on an already closed SqlConnection does nothing, so this only makes sure the
            // connection is closed before it is reopened for the SEO query.
            baglanti.Close();
            // BU SAYFANIN SEO İÇERİĞİ BELİRTİLİYOR
            baglanti.Open();
            SqlCommand seoSor = new SqlCommand("Select * From  seo_tablosus Where seo_sayfasi_id=@seo_sayfasi_id", baglanti);
            // The id is sent as a VarChar parameter. This query is outside any try, so a database
            // error here propagates out of Page_Load. A row with seo_sayfa_text "Destek" and
            // seo_baslik "SSS" gives the title "Destek-SSS". With no row, the title and meta tags
            // are left unset here.
            seoSor.Parameters.Add("@seo_sayfasi_id", System.Data.SqlDbType.VarChar).Value = 6;
            SqlDataReader seoKontrol = seoSor.ExecuteReader();
            if (seoKontrol.Read())
            {
                Page.Title = seoKontrol["seo_sayfa_text"] + "-" + seoKontrol["seo_baslik"];
                Page.MetaDescription = seoKontrol["seo_aciklama"].ToString();
                Page.MetaKeywords = seoKontrol["seo_key"].ToString();
                seoKontrol.Close();
            }
            baglanti.Close();
            // SSS DİĞER TÜM SAYFALARDAN İLK AÇILIYORSA Belirlenen Sssye YÖNLENDİRİYOR
            if (Request.FilePath == "/destek.aspx" || Request.FilePath == "/destek")
            {
                // Response.Redirect(string) ends the response, so nothing below runs for a bare
                // /destek. The relative target "sss" resolves against /destek to /sss, which this
                // page serves again through the sss branch.
                Response.Redirect("sss");
            }
            // url ile gelen menu kodu varsa o menunun icerikleri listeleniyor
            if (RouteData.Values["menu_kodu"] != null)
            {
                // Only the three-segment route /destek/{menu_kodu}/{menu_linki} supplies
                // menu_kodu. So this list view appears for a URL like /destek/K1/videolar and not
                // for the five-segment detail route.
                IcerikListesi.Visible = true;
                //id ile gelen urlleri listeleme kısmı
                baglanti.Open();
                SqlCommand komut = new SqlCommand("Select * from destek_tablosu where destek_durumu=1 and  destek_linki_kodu=@destek_linki_kodu", baglanti);
                // Entries belong to a menu through destek_linki_kodu, which is compared with the
                // menu code from the URL. Rows whose destek_durumu is not 1 are left out.
                komut.Parameters.Add("@destek_linki_kodu", System.Data.SqlDbType.VarChar).Value = RouteData.Values["menu_kodu"].ToString();
                try
                {
                    SqlDataReader dr2 = komut.ExecuteReader();
                    IcerikListe.DataSource = dr2;
                    IcerikListe.DataBind();
                    dr2.Close();
                }
                catch { }
                finally { baglanti.Close(); }
                baglanti.Close();

                foreach (RepeaterItem item in IcerikListe.Items)
                {
                    Label IcerikAdi = (Label)item.FindControl("IcerikAdi");
                    // Every list item gets the same caption, chosen only by the URL's menu code:
                    // one specific code gets the guide caption and any other code gets the video
                    // caption. The cast expects each item template to hold a Label named
                    // IcerikAdi.
                    if (RouteData.Values["menu_kodu"].ToString() == "682128205")
                    {
                        IcerikAdi.Text = "Klavuzu İncele";
                    }
                    else
                    {
                        IcerikAdi.Text = "Videoyu İzle";
                    }
                }
                // url ile gelen id kodunu navbahda aktif gormemizi sagliyor alltaki kod idleri tek tek alıp kontorl edıyor
                foreach (RepeaterItem item in MenuRepet.Items) { 
                    // deger is filled only when menu_tablosu has a row whose menu_kodu equals the
                    // URL's code, so it is either that code or empty. With an unknown code it
                    // stays empty, and only an item whose MenuKodu label is empty would match.
                    string deger =  "";
                    baglanti.Open();
                    SqlCommand val = new SqlCommand("Select * From  menu_tablosu Where menu_kodu=@menu_kodu", baglanti);
                    val.Parameters.Add("@menu_kodu", System.Data.SqlDbType.VarChar).Value = RouteData.Values["menu_kodu"];
                    SqlDataReader dfr = val.ExecuteReader();
                    if (dfr.Read())
                    {
                        deger = dfr["menu_kodu"].ToString();
                        dfr.Close();
                    }
                    baglanti.Close();

                    HtmlControl li_item = (HtmlControl)item.FindControl("navmenus");
                    Label MenuKodu = (Label)item.FindControl("MenuKodu");
                    // kontrol kismi
                    if (MenuKodu.Text == deger)
                    {
                        // Attributes.Add sets the li's class to "nav-item active", replacing any
                        // class the template gave it, and the inline font weight bolds it.
                        li_item.Attributes.Add("class", "nav-item active");
                        li_item.Style.Add("font-weight", "600");
                    }
                }


            }
            //detay kismi
            if (RouteData.Values["destek_id"] != null)
            {
                // Only the five-segment route supplies destek_id. So this detail view and the list
                // view above never appear together for one request.
                IcerikDetay.Visible = true;
                //id ile gelen urlleri detay listele
                baglanti.Open();
                SqlCommand komut = new SqlCommand("Select * from destek_tablosu where destek_durumu=1 and destek_id=@destek_id", baglanti);
                // The detail query also requires destek_durumu 1. An inactive or unknown id binds
                // no rows and leaves IcerikDetay visible but empty.
                komut.Parameters.Add("@destek_id", System.Data.SqlDbType.VarChar).Value = RouteData.Values["destek_id"].ToString();

                try
                {
                    SqlDataReader dr2 = komut.ExecuteReader();
                    IcerikDetaylari.DataSource = dr2;
                    IcerikDetaylari.DataBind();
                    dr2.Close();

                }
                catch { }
                finally { baglanti.Close(); }
                baglanti.Close();


                //burada url ile gelen id kontrol edıyor digerleri active olmayacak son sekemindeki deger hangı deger ise ondakı active olacak.
                if (RouteData.Values["destek_linki_kodu"] != null) {
                    foreach (RepeaterItem item in MenuRepet.Items)
                    {
                        string deger = "";
                        baglanti.Open();
                        SqlCommand val = new SqlCommand("Select * From  menu_tablosu Where menu_kodu=@menu_kodu", baglanti);
                        val.Parameters.Add("@menu_kodu", System.Data.SqlDbType.VarChar).Value = RouteData.Values["destek_linki_kodu"];
                        SqlDataReader dfr = val.ExecuteReader();
                        if (dfr.Read())
                        {
                            deger = dfr["menu_kodu"].ToString();
                            dfr.Close();
                        }
                        baglanti.Close();

                        HtmlControl li_item = (HtmlControl)item.FindControl("navmenus");
                        Label MenuKodu = (Label)item.FindControl("MenuKodu");
                        if (MenuKodu.Text == deger)
                        {
                            li_item.Attributes.Add("class", "nav-item active");
                            li_item.Style.Add("font-weight", "600");
                        }
                    }
                }
            }
            // This runs for /sss, including after the redirect from /destek. No route values are
            // present, so the sss tab is highlighted instead of a menu item.
            if (Request.FilePath == "/sss")
            {
                sssliactive.Attributes.Add("class", "nav-item active");
                sssliactive.Style.Add("font-weight", "600");
                ssslisteleri.Visible = true;
                //Direk sss ile gelinirde bütün menüleri listeleyecek
                baglanti.Open();
                // ss_sirasi sets the display order of the questions, lowest value first.
                SqlCommand komutform2 = new SqlCommand("Select * from sss_tablosu Where sss_durum=1 ORDER BY ss_sirasi ASC", baglanti);
                try
                {
                    SqlDataReader drform1 = komutform2.ExecuteReader();
                    ssslist.DataSource = drform1;
                    ssslist.DataBind();
                    drform1.Close();
                }
                catch { }
                finally { baglanti.Close(); }
                baglanti.Close();

                baglanti.Open();
                // The menu is bound again with the same statement. Rebinding replaces the items
                // created at the top of Page_Load.
                SqlCommand komutform3 = new SqlCommand("Select * from menu_tablosu where menu_durumu=1", baglanti);
                try
                {
                    SqlDataReader drform = komutform3.ExecuteReader();
                    MenuRepet.DataSource = drform;
                    MenuRepet.DataBind();
                    drform.Close();
                }
                catch { }
                finally { baglanti.Close(); }
                baglanti.Close();
            }

        }
    }
}
