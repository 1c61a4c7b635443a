/*
 * Builds the home page: Page_Load binds the slider repeater, then sets the title and meta tags
 * from an SEO row. Two buttons redirect to fixed site paths.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Data.SqlClient;
using System.Data;
using System.Configuration;

namespace LorveRia
{
    public partial class _default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string BaglantiCumlesi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(BaglantiCumlesi);


            #region ANASAYFA SLİDER
            baglan.Open();
            // Only rows with slide_kodu 249303188 and a non-NULL, non-empty slide_resim are shown;
            // a query failure is swallowed and leaves the slider empty.
            SqlCommand slide = new SqlCommand("SELECT * FROM slider_tablosu WHERE slide_resim IS NOT NULL and slide_kodu=249303188 AND LEN(slide_resim)>0", baglan);//istenilen tablo ismi
            try
            {
                SqlDataReader resimlist = slide.ExecuteReader();
                SlideRepet.DataSource = resimlist;
                SlideRepet.DataBind();
                resimlist.Close();
            }
            catch
            {

            }
            finally
            {
                baglan.Close();
            }
            #endregion
            #region SEO
            baglan.Open();
            SqlCommand seoda = new SqlCommand("Select * From  seo_tablosus Where seo_sayfasi_id=@seo_sayfasi_id", baglan);
            // Reads the SEO row with seo_sayfasi_id 1; if none matches, the markup's title and
            // meta tags stay.
            seoda.Parameters.Add("@seo_sayfasi_id", SqlDbType.VarChar).Value = 1;// tablodaki datası
            SqlDataReader sdr = seoda.ExecuteReader();
            if (sdr.Read())
            {
                Page.Title = sdr["seo_sayfa_text"].ToString() + "-" + sdr["seo_baslik"].ToString();
                Page.MetaDescription = sdr["seo_aciklama"].ToString();
                Page.MetaKeywords = sdr["seo_key"].ToString();
                sdr.Close();
            }
            baglan.Close();
            #endregion
        }

        /// <summary>
        /// Both button handlers only redirect to fixed site paths.
        /// </summary>
        protected void urunlersayfasi_ServerClick(object sender, EventArgs e)
        {
            Response.Redirect("/urunlerimiz");
        }

        protected void yetkiliservislerimiz_ServerClick(object sender, EventArgs e)
        {
            Response.Redirect("/servis-ve-saticilar");
        }
    }
}
