/*
 * Serves the news pages. For the three news paths it applies the SEO row with seo_sayfasi_id 5 and
 * binds all active news, newest first. When a haber_id query string is present, it swaps the list
 * for that item's detail plus a sidebar of active news. The queries open and close the same
 * SqlConnection one after another.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace LorveRia
{
    public partial class guncel : System.Web.UI.Page
    {
        /// <summary>
        /// Builds the news list and detail for the /haberler, /projelerimiz and /duyurular routes.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The comparison is exact, so any other path reaching this page, such as /guncel.aspx,
            // binds no data at all.
            if (Request.FilePath== "/haberler" || Request.FilePath == "/projelerimiz" || Request.FilePath == "/duyurular")
            {
                HaberListesi.Visible = true;
                // haberler url si ile gelinirse seo bilgileri okunuyor
                string connstring = System.Configuration.ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                SqlConnection baglanti = new SqlConnection(connstring);
                baglanti.Open();
                SqlCommand seoSor = new SqlCommand("Select * From  seo_tablosus Where seo_sayfasi_id=@seo_sayfasi_id", baglanti);
                seoSor.Parameters.Add("@seo_sayfasi_id", System.Data.SqlDbType.VarChar).Value = 5;
                SqlDataReader seoKontrol = seoSor.ExecuteReader();
                if (seoKontrol.Read()) {
                    Page.Title = seoKontrol["seo_sayfa_text"] + "-" + seoKontrol["seo_baslik"];
                    Page.MetaDescription = seoKontrol["seo_aciklama"].ToString();
                    Page.MetaKeywords = seoKontrol["seo_key"].ToString();
                    seoKontrol.Close();
                }
                baglanti.Close();

                baglanti.Open();
                // Sorting by haber_id descending puts the highest ids first. The list is bound
                // even when haber_id is given, although it is hidden in that case.
                SqlCommand komut = new SqlCommand("Select * from haber_tablosu where haber_durum=1 ORDER BY haber_id DESC ", baglanti);
                try
                {
                    SqlDataReader dr2 = komut.ExecuteReader();
                    HaberListele.DataSource = dr2;
                    HaberListele.DataBind();
                    dr2.Close();
                }
                catch { }
                finally { baglanti.Close(); }
                baglanti.Close();

                if (Request.QueryString["haber_id"] != null)
                {

                    HaberListesi.Visible = false;
                    HaberDetay.Visible = true;

                    baglanti.Open();
                    SqlCommand komut2 = new SqlCommand("Select * from haber_tablosu Where haber_id=@haber_id and haber_durum=1", baglanti);
                    // The query-string value is passed as a VarChar parameter. An unknown or
                    // inactive id binds no rows and leaves HaberDetay visible but empty.
                    komut2.Parameters.Add("@haber_id", System.Data.SqlDbType.VarChar).Value = Request.QueryString["haber_id"];
                    try
                    {
                        SqlDataReader dr2 = komut2.ExecuteReader();
                        HaberDetaylari.DataSource = dr2;
                        HaberDetaylari.DataBind();
                        dr2.Close();
                    }
                    catch { }
                    finally { baglanti.Close(); }
                    baglanti.Close();


                    baglanti.Open();
                    // The sidebar takes every active item with no ORDER BY, so its order is
                    // whatever the database returns.
                    SqlCommand komut3 = new SqlCommand("Select * from haber_tablosu where haber_durum=1", baglanti);
                    try
                    {
                        SqlDataReader dr3 = komut3.ExecuteReader();
                        NavbarHaber.DataSource = dr3;
                        NavbarHaber.DataBind();
                        dr3.Close();
                    }
                    catch { }
                    finally { baglanti.Close(); }
                    baglanti.Close();
                }
            }
        }
    }
}
