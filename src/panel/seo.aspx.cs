/*
 * Edits one SEO record per page id in seo_tablosus. On a first GET, the ID query value selects the
 * page in the dropdown and loads any stored record into the form. A non-empty stored title
 * switches the form to the update button. Changing the dropdown redirects to this page with the
 * new ID, so the selected page always comes from the query string. Saving inserts a row, updating
 * rewrites the row whose id matches the URL's ID, and both redirect with a flag that Page_Load
 * turns into a message.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Configuration;
using System.Data;

namespace LorveRia.panel
{
    public partial class seo : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.FilePath == "/panel/seo")
            {
                string connectionString = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                SqlConnection baglanti = new SqlConnection(connectionString);
                // All loading happens only on the first GET. Postbacks keep the posted field
                // values so that the click handlers read what the user typed.
                if (!IsPostBack)
                {
                    // Only IDs "1" to "7" are matched here, and any other value leaves the
                    // dropdown at its default. Example: ID=3 selects the item with value "3" and
                    // copies that item's text into SeciliSayfa.
                    if (Request.QueryString["ID"] == "1")
                    {
                        SayfaSec.SelectedValue = "1";
                        SeciliSayfa.Text = SayfaSec.SelectedItem.Text;
                    }
                    if (Request.QueryString["ID"] == "2")
                    {
                        SayfaSec.SelectedValue = "2";
                        SeciliSayfa.Text = SayfaSec.SelectedItem.Text;
                    }
                    if (Request.QueryString["ID"] == "3")
                    {
                        SayfaSec.SelectedValue = "3";
                        SeciliSayfa.Text = SayfaSec.SelectedItem.Text;
                    }
                    if (Request.QueryString["ID"] == "4")
                    {
                        SayfaSec.SelectedValue = "4";
                        SeciliSayfa.Text = SayfaSec.SelectedItem.Text;
                    }
                    if (Request.QueryString["ID"] == "5")
                    {
                        SayfaSec.SelectedValue = "5";
                        SeciliSayfa.Text = SayfaSec.SelectedItem.Text;
                    }
                    if (Request.QueryString["ID"] == "6")
                    {
                        SayfaSec.SelectedValue = "6";
                        SeciliSayfa.Text = SayfaSec.SelectedItem.Text;
                    }
                    if (Request.QueryString["ID"] == "7")
                    {
                        SayfaSec.SelectedValue = "7";
                        SeciliSayfa.Text = SayfaSec.SelectedItem.Text;
                    }




                    Seo_Duzenle.Visible = true;
                    // The record is looked up for any non-null ID, including values outside 1 to
                    // 7.
                    if (Request.QueryString["ID"] != null)
                    {
                        baglanti.Open();
                        SqlCommand secmeKomutu = new SqlCommand("Select * From  seo_tablosus Where seo_sayfasi_id=@seo_sayfasi_id", baglanti);
                        secmeKomutu.Parameters.Add("@seo_sayfasi_id", SqlDbType.VarChar).Value = Request.QueryString["ID"];
                        SqlDataReader okuyucu = secmeKomutu.ExecuteReader();
                        if (okuyucu.Read())
                        {
                            // Update mode depends only on the title. A stored row with an empty
                            // title keeps the save button, so saving inserts a further row for the
                            // same page id.
                            if (okuyucu["seo_baslik"].ToString() !="")
                            {
                                SeoKaydet.Visible = false;
                                SeoGuncelle.Visible = true;
                            }
                            // The dropdown is selected again from the stored id, so the row's
                            // value wins over the selection made above.
                            SayfaSec.SelectedValue = okuyucu["seo_sayfasi_id"].ToString();
                            SeoBasligi.Text = okuyucu["seo_baslik"].ToString();
                            SeoAciklamasi.InnerText = okuyucu["seo_aciklama"].ToString();
                            // SeoDurumu is a DropDownList, and setting its Text selects the item
                            // whose value equals the stored text.
                            SeoDurumu.Text = okuyucu["seo_durumu"].ToString();
                            SeoKey.Text = okuyucu["seo_key"].ToString();
                            okuyucu.Close();
                        }
                        baglanti.Close();
                    }
                    // These flags come from the redirects in the two button handlers.
                    if(Request.QueryString["eklenme"] =="tamam")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">İçerik Eklendi !</div>";
                    }
                    if (Request.QueryString["guncelleme"] == "tamam")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">İçerik Güncellendi !</div>";
                    }

                }


            }
        }
        /// <summary>
        /// Inserts a row using both the text and the value of the selected page, then redirects so
        /// that a refresh does not repeat the insert.
        /// </summary>
        protected void SeoKaydet_ServerClick(object sender, EventArgs e)
        {
            string connectionString = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglanti = new SqlConnection(connectionString);
            baglanti.Open();
            SqlCommand EkleKomutu = new SqlCommand("INSERT INTO seo_tablosus (seo_sayfa_text, seo_sayfasi_id, seo_baslik, seo_aciklama, seo_durumu, seo_key)" +
            "VALUES(@seo_sayfa_text, @seo_sayfasi_id, @seo_baslik, @seo_aciklama, @seo_durumu, @seo_key)", baglanti);
            EkleKomutu.Parameters.AddWithValue("@seo_sayfa_text", SayfaSec.SelectedItem.Text);
            EkleKomutu.Parameters.AddWithValue("@seo_sayfasi_id", SayfaSec.SelectedItem.Value);
            EkleKomutu.Parameters.AddWithValue("@seo_baslik", SeoBasligi.Text);
            EkleKomutu.Parameters.AddWithValue("@seo_aciklama", SeoAciklamasi.InnerText);
            EkleKomutu.Parameters.AddWithValue("@seo_durumu", SeoDurumu.SelectedValue);
            EkleKomutu.Parameters.AddWithValue("@seo_key", SeoKey.Text);
            EkleKomutu.ExecuteNonQuery();
            baglanti.Close();
            Response.Redirect("/panel/seo?eklenme=tamam");
        }

       

        /// <summary>
        /// The handler runs when the dropdown posts back on change. The redirect sends the new id
        /// through the query string, where the first-GET branch of Page_Load loads it.
        /// </summary>
        protected void SayfaSec_SelectedIndexChanged(object sender, EventArgs e)
        {
            Response.Redirect("/panel/seo?ID=" + SayfaSec.SelectedValue);
        }

        /// <summary>
        /// The WHERE clause uses the ID from the URL, not the dropdown, while the stored
        /// seo_sayfasi_id is taken from the dropdown. A missing ID becomes DBNull and matches no
        /// row.
        /// </summary>
        protected void SeoGuncelle_ServerClick(object sender, EventArgs e)
        {
            string connectionString = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglanti = new SqlConnection(connectionString);
            baglanti.Open();
            SqlCommand GuncellemeKomutu = new SqlCommand("UPDATE seo_tablosus " +
                                                    "SET seo_sayfa_text=@seo_sayfa_text, seo_sayfasi_id=@seo_sayfasi_id, seo_baslik=@seo_baslik, seo_aciklama=@seo_aciklama , seo_durumu=@seo_durumu, seo_key=@seo_key Where seo_sayfasi_id=@secili_sayfa_id", baglanti);
            GuncellemeKomutu.Parameters.AddWithValue("@seo_sayfa_text", SayfaSec.SelectedItem.Text);
            GuncellemeKomutu.Parameters.AddWithValue("@seo_sayfasi_id", SayfaSec.SelectedItem.Value);
            GuncellemeKomutu.Parameters.AddWithValue("@seo_baslik", SeoBasligi.Text);
            GuncellemeKomutu.Parameters.AddWithValue("@seo_aciklama", SeoAciklamasi.InnerText);
            GuncellemeKomutu.Parameters.AddWithValue("@seo_durumu", SeoDurumu.SelectedValue);
            GuncellemeKomutu.Parameters.AddWithValue("@seo_key", SeoKey.Text);
            GuncellemeKomutu.Parameters.Add("@secili_sayfa_id", SqlDbType.VarChar).Value = (object)Request.QueryString["ID"] ?? DBNull.Value;
            GuncellemeKomutu.ExecuteNonQuery();
            baglanti.Close();
            // Keeps the ID in the redirect so the reload shows the saved record together with the
            // update message.
            Response.Redirect("/panel/seo?guncelleme=tamam&ID=" + Request.QueryString["ID"]);

        }
    }
}
