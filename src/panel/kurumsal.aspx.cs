/*
 * Runs an admin panel page that serves several sections from one code-behind, choosing the section
 * by comparing Request.FilePath with fixed "/panel/..." paths in Page_Load. Three sections edit
 * one fixed row (id 7) each in their own table. Two sections list video and document rows in
 * repeaters and switch their status or delete them through query-string flags. Two form sections
 * insert or update one video or document row. Every database step opens a fresh SqlConnection from
 * the "baglanti" connection string and closes it before the next step, and every save handler
 * redirects back with a query flag that Page_Load turns into a banner in the Uyari label.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;


namespace LorveRia.panel
{
    public partial class kurumsal : System.Web.UI.Page
    {
       
        /// <summary>
        /// Each path check below is a separate if, not else-if, so every block whose path matches
        /// runs in order; the belgelerimiz path matches two blocks. Each block first shows its
        /// section container and marks its menu anchor active through the class attribute, then
        /// loads data.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // First single-record editor: it shows the hakkimizda form and fills it from the row
            // whose id is fixed at 7, the same id that HakkimizdaKaydet_ServerClick updates.
            if (Request.FilePath == "/panel/hakkimizda")
            {
                Hakkimizda.Visible = true;
                HakkimizdaDiv.Attributes.Add("class", "btn btn-outline-primary  btn-sm active");
                // Fields are filled only on the first GET. Page_Load runs before the save button's
                // click handler, so refilling on postback would overwrite the user's edits with
                // the stored values before the handler reads them.
                if (!IsPostBack)
                {
                    string baglantibilgisi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                    SqlConnection baglan = new SqlConnection(baglantibilgisi);
                    baglan.Open();
                    SqlCommand komut = new SqlCommand("Select * From hakkimizda_tablosu Where hakkimizda_id=@hakkimizda_id", baglan);
                    // The id is sent as a VarChar parameter holding the integer 7, so it matches
                    // the literal "7" that the save handler puts into its UPDATE.
                    komut.Parameters.Add("@hakkimizda_id", SqlDbType.VarChar).Value =7;
                    SqlDataReader veri = komut.ExecuteReader();
                    // If no row has this id, the form keeps its markup defaults. SelectedValue is
                    // set from the stored status text, so that text must match one of the
                    // dropdown's item values.
                    if (veri.Read())
                    {
                        HakkimizdaBaslik.Text = veri["hakkimizda_adi"].ToString();
                        HakkimizdaIcerik.InnerText = veri["hakkimizda_icerik"].ToString();
                        HakkimizdaDurum.SelectedValue = veri["hakkimizda_durum"].ToString();
                        HakkimizdaResimBG.Style.Add("background-image", "url(" + veri["hakkimizda_resim"].ToString() + ")");
                        veri.Close();
                    }
                    baglan.Close();
                    // After a save, HakkimizdaKaydet_ServerClick redirects here with
                    // hakkimizda=guncellendi, and this check turns that flag into the success
                    // banner.
                    if (Request.QueryString["hakkimizda"] == "guncellendi")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Hakkimizda Sayfası Güncelleme Başarılı!</div>";
                    }
                }
            }
            // Second single-record editor. It repeats the block above on its own table, controls
            // and query flag, uses the same fixed id 7, and pairs with HaierKaydet_ServerClick.
            if (Request.FilePath == "/panel/haier")
            {
                Haier_Ekle.Visible = true;
                HaierDiv.Attributes.Add("class", "btn btn-outline-primary  btn-sm active");
                if (!IsPostBack)
                {
                    string baglantibilgisi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                    SqlConnection baglan = new SqlConnection(baglantibilgisi);
                    baglan.Open();
                    SqlCommand komut = new SqlCommand("Select * From haier_tablosu Where haier_id=@haier_id", baglan);
                    komut.Parameters.Add("@haier_id", SqlDbType.VarChar).Value = 7;
                    SqlDataReader veri = komut.ExecuteReader();
                    if (veri.Read())
                    {
                        HaierBaslik.Text = veri["haier_adi"].ToString();
                        HaierIcerik.InnerText = veri["haier_icerik"].ToString();
                        HaierDurum.SelectedValue = veri["haier_durum"].ToString();
                        HaierPrevImage.Style.Add("background-image", "url(" + veri["haier_resim"].ToString() + ")");
                        veri.Close();
                    }
                    baglan.Close();
                    if (Request.QueryString["haier"] == "guncellendi")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Haier Sayfası Güncelleme Başarılı!</div>";
                    }
                }
            }
            // Third single-record editor, with the same pattern on its own table and controls. It
            // pairs with MideaKaydet_ServerClick, which redirects back with midea=guncellendi.
            if (Request.FilePath == "/panel/midea")
            {
                Midea_Ekle.Visible = true;
                MideaDiv.Attributes.Add("class", "btn btn-outline-primary  btn-sm active");
                if (!IsPostBack)
                {
                    string baglantibilgisi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                    SqlConnection baglan = new SqlConnection(baglantibilgisi);
                    baglan.Open();
                    SqlCommand komut = new SqlCommand("Select * From midea_tablosu Where midea_id=@midea_id", baglan);
                    komut.Parameters.Add("@midea_id", SqlDbType.VarChar).Value = 7;
                    SqlDataReader veri = komut.ExecuteReader();
                    if (veri.Read())
                    {
                        MideaBaslik.Text = veri["midea_adi"].ToString();
                        MideaIcerik.InnerText = veri["midea_icerik"].ToString();
                        MideaDurum.SelectedValue = veri["midea_durum"].ToString();
                        MideaResimBG.Style.Add("background-image", "url(" + veri["midea_resim"].ToString() + ")");
                        veri.Close();
                    }
                    baglan.Close();
                    if (Request.QueryString["midea"] == "guncellendi")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Midea Sayfası Güncelleme Başarılı!</div>";
                    }
                }
            }
            // Video list page. It has no IsPostBack guard, so the repeater is rebuilt on every
            // request, and the action flags further down run only after the list has been built.
            if (Request.FilePath == "/panel/tanitim-flimleri")
            {
                Tanitim_Flimleri.Visible = true;
                VideoEkle.Visible = true;
                EmptyStart.Visible = true;
                EmptyEnd.Visible = true;
                TanitimFlimleriDiv.Attributes.Add("class", "btn btn-outline-primary  btn-sm active");

                string baglantibilgisi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                SqlConnection baglan = new SqlConnection(baglantibilgisi);
                baglan.Open();
                SqlCommand listele = new SqlCommand("Select * from video_tablosu", baglan);
                // Any error while reading or binding is swallowed, and the repeater then has no
                // items, so the status loop below does nothing. The finally closes the connection,
                // so the extra Close after it does nothing more.
                try
                {
                    SqlDataReader reader = listele.ExecuteReader();
                    VideoListesi.DataSource = reader;
                    VideoListesi.DataBind();
                    reader.Close();
                }
                catch { }
                finally
                {
                    baglan.Close();
                }

                baglan.Close();
                // For each bound row, a second query by the id shown in the row's VideoId label
                // fetches video_durumu. The same connection object is reopened and closed once per
                // row, so a list of N videos costs N extra round trips.
                foreach (RepeaterItem item in VideoListesi.Items)
                {
                    Label LAktif = (Label)item.FindControl("aktif");
                    Label LPasif = (Label)item.FindControl("pasif");
                    Label LVideoDurmu = (Label)item.FindControl("VideoDurumu");
                    Label LVideoId = (Label)item.FindControl("VideoId");
                    HtmlControl Htable = (HtmlControl)item.FindControl("TableKontrol");

                    baglan.Open();
                    SqlCommand komut = new SqlCommand("Select * From video_tablosu Where video_id=@video_id", baglan);
                    komut.Parameters.Add("@video_id", SqlDbType.VarChar).Value = LVideoId.Text;
                    SqlDataReader veri = komut.ExecuteReader();
                    if (veri.Read())
                    {
                        // Status "1" means active. The item gets the "Aktif" text, full opacity,
                        // and its "pasif" control becomes visible, so the control offered is the
                        // one that switches to the other state. Any other value, including empty,
                        // counts as passive, shows the "aktif" control, and dims the row to 0.5.
                        if (veri["video_durumu"].ToString() == "1")
                        {
                            LVideoDurmu.Text = "Aktif";
                            LPasif.Visible=true;
                            Htable.Style.Add("opacity", "1");
                        }
                        else
                        {
                            LVideoDurmu.Text = "Pasif";
                            LAktif.Visible=true;
                            Htable.Style.Add("opacity", "0.5");
                        }
                        veri.Close();
                    }
                    baglan.Close();
                }


                // Banner selection: the generic add message is set first, and each later match
                // overwrites it, so the last matching flag wins. For example,
                // ?islem=tamam&video=pasif ends on the red "pasif" banner.
                if (Request.QueryString["islem"] == "tamam")
                {
                    Uyari.Text = "<div class=\"alert alert-success text-center\">Video Ekleme Başarılı!</div>";
                    if (Request.QueryString["video"] == "aktif")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Video Aktif!</div>";
                    }
                    if (Request.QueryString["video"] == "pasif")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">Video Pasif!</div>";
                    }
                    if (Request.QueryString["video"] == "silme")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">Video Silindi!</div>";
                    }
                    if (Request.QueryString["tur"] == "guncellendi")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Tür Güncellendi !</div>";
                    }
                }
                // Delete action. The row id comes from the tur_sil parameter, not video_id. The
                // redirect then reloads the list with a flag that the banner block above turns
                // into the "silindi" message.
                if (Request.QueryString["silme"] == "tamam")
                {
                    string videosil = Request.QueryString["tur_sil"];
                    SqlCommand komut = new SqlCommand("DELETE FROM video_tablosu WHERE video_id=@tur_id ", baglan);
                    komut.Parameters.AddWithValue("@tur_id", videosil);
                    baglan.Open();
                    komut.ExecuteNonQuery();
                    baglan.Close();
                    // Response.Redirect(url) ends the current response, so no code after it in
                    // this request runs, and a browser refresh repeats the GET of the list rather
                    // than the delete.
                    Response.Redirect("tanitim-flimleri?islem=tamam&video=silme");
                }
                // Status actions: pasif=tamam writes 0 and aktif=tamam writes 1 into video_durumu
                // for the row named by video_id, then redirect with video=pasif or video=aktif for
                // the banner. If both flags are present, only the first runs, because its redirect
                // ends the request.
                if (Request.QueryString["pasif"] == "tamam")
                {
                    string video_id = Request.QueryString["video_id"];
                    baglan.Open();
                    SqlCommand komut = new SqlCommand("UPDATE video_tablosu SET video_durumu=@video_durumu Where video_id=@video_id", baglan);
                    komut.Parameters.AddWithValue("@video_durumu", 0);
                    komut.Parameters.AddWithValue("@video_id", video_id);
                    komut.ExecuteNonQuery();
                    baglan.Close();
                    Response.Redirect("tanitim-flimleri?islem=tamam&video=pasif");
                }
                if (Request.QueryString["aktif"] == "tamam")
                {
                    string video_id = Request.QueryString["video_id"];
                    baglan.Open();
                    SqlCommand komut = new SqlCommand("UPDATE video_tablosu SET video_durumu=@video_durumu Where video_id=@video_id", baglan);
                    komut.Parameters.AddWithValue("@video_durumu", 1);
                    komut.Parameters.AddWithValue("@video_id", video_id);
                    komut.ExecuteNonQuery();
                    baglan.Close();
                    Response.Redirect("tanitim-flimleri?islem=tamam&video=aktif");
                }
            }
            // Video add/edit form. When the video_id query parameter is present, the same form
            // becomes an editor: the Kaydet button is hidden and Guncelle is shown.
            if (Request.FilePath == "/panel/tanitim-filmi-ekle")
            {
                Tanitim_Filmi_Ekle.Visible = true;
                VideoEkle.Visible = true;
                EmptyStart.Visible = true;
                EmptyEnd.Visible = true;
                VideoEkle.Attributes.Add("class", "btn btn-outline-success  btn-sm active");
                // The bagla and baglama flags only toggle which of the AktifLink and PasifLink
                // anchors is visible. If both are present, baglama is checked second, so PasifLink
                // ends up visible.
                if (Request.QueryString["bagla"] == "tamam")
                {
                    PasifLink.Visible = false;
                    AktifLink.Visible = true;
                }
                if (Request.QueryString["baglama"] == "tamam")
                {
                    AktifLink.Visible = false;
                    PasifLink.Visible = true;
                }
                if (Request.QueryString["islem"] == "tamam")
                {
                    Uyari.Text = "<div class=\"alert alert-success text-center\">Video Ekleme Başarılı!</div>";

                }
                // The width dropdown is bound only on the first GET, so on postbacks the user's
                // selection survives through view state. The query lists video_genislik twice and
                // binds both value and text to it, so each item's value equals its visible text.
                if (!IsPostBack)
                {
                    string baglantibilgisi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                    SqlConnection baglan = new SqlConnection(baglantibilgisi);
                    // The connection is opened inside the try, so a failed open or read leaves the
                    // width list empty instead of stopping the page.
                    SqlCommand listele = new SqlCommand("Select video_genislik, video_genislik from video_cozunurlukleri", baglan);
                    try
                    {
                        baglan.Open();
                        SqlDataReader liste = listele.ExecuteReader();
                        VideoGenisliks.DataSource = liste;
                        VideoGenisliks.DataValueField = "video_genislik";
                        VideoGenisliks.DataTextField = "video_genislik";
                        VideoGenisliks.DataBind();
                        liste.Close();
                    }
                    catch
                    {
                    }
                    baglan.Close();


                    // Edit mode loads the stored row by the query's video_id. The stored width and
                    // height must already be items in their dropdowns, or setting SelectedValue
                    // will not match the stored value.
                    if (Request.QueryString["video_id"] != null)
                    {
                        VideoKaydet.Visible = false;
                        VideoGuncelle.Visible = true;
                        baglan.Open();
                        SqlCommand komut = new SqlCommand("Select * From video_tablosu Where video_id=@video_id", baglan);
                        komut.Parameters.Add("@video_id", SqlDbType.VarChar).Value = Request.QueryString["video_id"];
                        SqlDataReader veri = komut.ExecuteReader();
                        if (veri.Read())
                        {
                            VideoBaslik.Text = veri["video_baslik"].ToString();
                            VideoIcerik.InnerText = veri["video_icerik"].ToString();
                            VideoLinki.Text = veri["video_linki"].ToString();
                            VideoKategorisi.Text = veri["video_kategorisi"].ToString();
                            VideoKonusu.Text = veri["video_konusu"].ToString();
                            VideoGenisliks.SelectedValue = veri["video_genislik"].ToString();
                            VideoYuksekliks.SelectedValue = veri["video_yukseklik"].ToString();
                            VideoDurumu.SelectedValue = veri["video_durumu"].ToString();
                            VideoImageBG.Style.Add("background-image", "url(" + veri["video_resim"].ToString() + ")");
                            veri.Close();
                        }
                        baglan.Close();
                        // The video=guncellendi banner is checked only inside the video_id branch,
                        // and VideoGuncelle_ServerClick redirects back with both parameters, so
                        // the editor reloads with the banner.
                        if (Request.QueryString["video"] == "guncellendi")
                        {
                            Uyari.Text = "<div class=\"alert alert-success text-center\">Video Güncelleme Başarılı!</div>";
                        }
                    }
                }
            }
            // Both this block and the next match the belgelerimiz path, so both run. The second
            // sets the same class attribute again, so the menu anchor ends with the
            // outline-primary value.
            if (Request.FilePath == "/panel/belgelerimiz")
            {
                Belgelerimiz.Visible = true;
                BelgelerimizDiv.Attributes.Add("class", "btn btn-outline-success  btn-sm active");
            }
            if (Request.FilePath == "/panel/belgelerimiz")
            {
                EmptyEnd.Visible = true;
                Belgelerimiz.Visible = true;
                BelgeEkleDiv.Visible = true;
                BelgelerimizDiv.Attributes.Add("class", "btn btn-outline-primary  btn-sm active");

                string baglantibilgisi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                SqlConnection baglan = new SqlConnection(baglantibilgisi);
                baglan.Open();
                SqlCommand listele = new SqlCommand("Select * from belge_tablosu", baglan);
                try
                {
                    SqlDataReader reader = listele.ExecuteReader();
                    BelgeListele.DataSource = reader;
                    BelgeListele.DataBind();
                    reader.Close();
                }
                catch { }
                finally
                {
                    baglan.Close();
                }

                baglan.Close();
                // The per-row status pass mirrors the video list: one query per repeater item by
                // the BelgeId label's text, with the same connection reopened each time.
                foreach (RepeaterItem item in BelgeListele.Items)
                {
                    Label LAktif = (Label)item.FindControl("aktif");
                    Label LPasif = (Label)item.FindControl("pasif");
                    Label LBelgeDurumu = (Label)item.FindControl("BelgeDurumu");
                    Label LBelgeId = (Label)item.FindControl("BelgeId");
                    Label YBelgeSilme = (Label)item.FindControl("BelgeSilme");
                    HtmlControl Htable = (HtmlControl)item.FindControl("TableKontrol");

                    baglan.Open();
                    SqlCommand komut = new SqlCommand("Select * From belge_tablosu Where belge_id=@belge_id", baglan);
                    komut.Parameters.Add("@belge_id", SqlDbType.VarChar).Value = LBelgeId.Text;
                    SqlDataReader veri = komut.ExecuteReader();
                    if (veri.Read())
                    {
                        if (veri["belge_durumu"].ToString() == "1")
                        {
                            LBelgeDurumu.Text = "Aktif";
                            LPasif.Visible = true;
                            Htable.Style.Add("opacity", "1");
                        }
                        else
                        {
                            LBelgeDurumu.Text = "Pasif";
                            LAktif.Visible = true;
                            Htable.Style.Add("opacity", "0.5");
                            // Only for passive documents, the BelgeSilme label is hidden, so the
                            // delete control is shown for active rows only.
                            YBelgeSilme.Visible = false;
                        }
                        veri.Close();
                    }
                    baglan.Close();
                }

                // The banner flags work as in the video list: the add message is the default, and
                // a later matching belge value overwrites it.
                if (Request.QueryString["islem"] == "tamam")
                {
                    Uyari.Text = "<div class=\"alert alert-success text-center\">Belge Ekleme Başarılı!</div>";
                    if (Request.QueryString["belge"] == "aktif")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Belge Aktif!</div>";
                    }
                    if (Request.QueryString["belge"] == "pasif")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">Belge Pasif!</div>";
                    }
                    if (Request.QueryString["belge"] == "silme")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">Belge Silindi!</div>";
                    }
                    if (Request.QueryString["belge"] == "guncellendi")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Belge Güncellendi !</div>";
                    }
                }
                // Delete, deactivate and activate for documents follow the video pattern, but the
                // delete id comes from belge_sil and the status id from belge_id. Each action
                // redirects with a belge flag that the banner block shows.
                if (Request.QueryString["silme"] == "tamam")
                {
                    string belgesil = Request.QueryString["belge_sil"];
                    SqlCommand komut = new SqlCommand("DELETE FROM belge_tablosu WHERE belge_id=@belge_id ", baglan);
                    komut.Parameters.AddWithValue("@belge_id", belgesil);
                    baglan.Open();
                    komut.ExecuteNonQuery();
                    baglan.Close();
                    Response.Redirect("belgelerimiz?islem=tamam&belge=silme");
                }
                if (Request.QueryString["pasif"] == "tamam")
                {
                    string belge_id = Request.QueryString["belge_id"];
                    baglan.Open();
                    SqlCommand komut = new SqlCommand("UPDATE belge_tablosu SET belge_durumu=@belge_durumu Where belge_id=@belge_id", baglan);
                    komut.Parameters.AddWithValue("@belge_durumu", 0);
                    komut.Parameters.AddWithValue("@belge_id", belge_id);
                    komut.ExecuteNonQuery();
                    baglan.Close();
                    Response.Redirect("belgelerimiz?islem=tamam&belge=pasif");
                }
                if (Request.QueryString["aktif"] == "tamam")
                {
                    string belge_id = Request.QueryString["belge_id"];
                    baglan.Open();
                    SqlCommand komut = new SqlCommand("UPDATE belge_tablosu SET belge_durumu=@belge_durumu Where belge_id=@belge_id", baglan);
                    komut.Parameters.AddWithValue("@belge_durumu", 1);
                    komut.Parameters.AddWithValue("@belge_id", belge_id);
                    komut.ExecuteNonQuery();
                    baglan.Close();
                    Response.Redirect("belgelerimiz?islem=tamam&belge=aktif");
                }
            }
            // Document add/edit form. It has no list binding. The belge_id query parameter
            // switches the form from insert to update, just as video_id does for videos.
            if (Request.FilePath == "/panel/belge-ekle")
            {
                EmptyEnd.Visible = true;

                Belge_Ekle.Visible = true;
                BelgeEkleDiv.Visible = true;
                BelgeEkleDiv.Attributes.Add("class", "btn btn-outline-success  btn-sm active");
                if (Request.QueryString["islem"] == "tamam")
                {
                    Uyari.Text = "<div class=\"alert alert-success text-center\">Belge Ekleme Başarılı!</div>";

                }
                if (!IsPostBack)
                {
                    string baglantibilgisi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                    SqlConnection baglan = new SqlConnection(baglantibilgisi);

                    // In edit mode the form is filled from the stored row, but only on the first
                    // GET, so edits posted back to BelgeGuncelle_ServerClick are not overwritten.
                    // The stored belge_durumu must match a dropdown value.
                    if (Request.QueryString["belge_id"] != null)
                    {
                        BelgeKaydet.Visible = false;
                        BelgeGuncelle.Visible = true;
                        baglan.Open();
                        SqlCommand komut = new SqlCommand("Select * From belge_tablosu Where belge_id=@belge_id", baglan);
                        komut.Parameters.Add("@belge_id", SqlDbType.VarChar).Value = Request.QueryString["belge_id"];
                        SqlDataReader veri = komut.ExecuteReader();
                        if (veri.Read())
                        {
                            BelgeAdi.Text = veri["belge_adi"].ToString();
                            BelgeIcerik.InnerText = veri["belge_aciklamasi"].ToString();
                            BelgeVerilme.Text = veri["belge_verilme_nedeni"].ToString();
                            BelgeDurumu.SelectedValue = veri["belge_durumu"].ToString();
                            BelgeTarihi.Text = veri["belge_tarihi"].ToString();
                            BelgeImageBG.Style.Add("background-image", "url(" + veri["belge_resim"].ToString() + ")");
                            veri.Close();
                        }
                        baglan.Close();
                        if (Request.QueryString["belge"] == "guncellendi")
                        {
                            Uyari.Text = "<div class=\"alert alert-success text-center\">BElge Güncelleme Başarılı!</div>";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Rebinds the height list to the heights stored for the width currently selected. Clearing
        /// first makes sure the old items are dropped even when the query fails and the catch
        /// swallows the error. The width list must have a selected item, because SelectedItem.Value
        /// is read before the try.
        /// </summary>
        protected void VideoGenisliks_SelectedIndexChanged(object sender, EventArgs e)
        {
            string baglantibilgisi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(baglantibilgisi);
            VideoYuksekliks.Items.Clear();
            SqlCommand listele = new SqlCommand("Select video_yukseklik, video_yukseklik from video_cozunurlukleri Where video_genislik=@video_genislik", baglan);
            listele.Parameters.AddWithValue("@video_genislik", VideoGenisliks.SelectedItem.Value);
            try
            {
                baglan.Open();
                SqlDataReader liste = listele.ExecuteReader();
                VideoYuksekliks.DataSource = liste;
                VideoYuksekliks.DataValueField = "video_yukseklik";
                VideoYuksekliks.DataTextField = "video_yukseklik";
                VideoYuksekliks.DataBind();
                liste.Close();
            }
            catch
            {
            }
            baglan.Close();


        }
        /// <summary>
        /// Rebinds the heights from the selected width like the handler above, but without clearing
        /// first. DataBind replaces the items when it succeeds, and when the query fails the
        /// previous items stay.
        /// </summary>
        protected void VideoGenisliks_Load(object sender, EventArgs e)
        {
            string baglantibilgisi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(baglantibilgisi);
            SqlCommand listele = new SqlCommand("Select video_yukseklik, video_yukseklik from video_cozunurlukleri Where video_genislik=@video_genislik", baglan);
            listele.Parameters.AddWithValue("@video_genislik", VideoGenisliks.SelectedItem.Value);
            try
            {
                baglan.Open();
                SqlDataReader liste = listele.ExecuteReader();
                VideoYuksekliks.DataSource = liste;
                VideoYuksekliks.DataValueField = "video_yukseklik";
                VideoYuksekliks.DataTextField = "video_yukseklik";
                VideoYuksekliks.DataBind();
                liste.Close();
            }
            catch
            {
            }
            baglan.Close();
        }
        /// <summary>
        /// Inserts a new video row from the form and redirects to the add page with islem=tamam,
        /// which Page_Load turns into the success banner.
        /// </summary>
        protected void VideoKaydet_ServerClick(object sender, EventArgs e)
        {
            string baglantibilgisi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(baglantibilgisi);
            // Generates a 9-digit code from the clock. Ticks count 100 ns units, so Ticks/10 gives
            // microseconds, and %1000000000 keeps the last nine digits, zero-padded by d9. For
            // example, Ticks 638000000012345670 gives 63800000001234567, then 1234567, then
            // "001234567". Calls about 1000 seconds apart, or within the same microsecond, can
            // produce the same code.
            string video_kodu = String.Format("{0:d9}", (DateTime.Now.Ticks / 10) % 1000000000);
            string dosyaadi = Guid.NewGuid().ToString();
            string resimlink = "";
            // The upload is saved only if a file was posted and its extension maps to an image
            // MIME type. The stored name is a new GUID plus the original extension, so a.PNG is
            // saved as <guid>.PNG. Otherwise the row gets an empty image link.
            if (VideoImage.HasFile && ResimDosyasiMi(VideoImage.FileName))
            {
                // Server.MapPath resolves "../img/videoresim/" relative to the current request's
                // path. The string written to the database is the relative URL form of the same
                // location.
                VideoImage.SaveAs(Server.MapPath("../img/videoresim/") + dosyaadi + System.IO.Path.GetExtension(VideoImage.FileName));
                resimlink = "../img/videoresim/" + dosyaadi + System.IO.Path.GetExtension(VideoImage.FileName);
            }
            else
            {
                resimlink = "";
            }

            // The chosen width and height are spliced into the pasted embed code by plain text
            // replacement. Each "width=" becomes width="W" followed by a space, and whatever
            // originally followed "width=" stays after it. The same applies to "height=", and
            // every occurrence is replaced, not only the first.
            string Video_Genisligi = "width=\"" + VideoGenisliks.SelectedItem.Value + "\" ";
            string Video_Yuksekligi = "height=\"" + VideoYuksekliks.SelectedItem.Value + "\" ";
            string DuzenlenmisVideo = VideoLinki.Text;
            DuzenlenmisVideo = DuzenlenmisVideo.Replace("width=", Video_Genisligi);
            DuzenlenmisVideo = DuzenlenmisVideo.Replace("height=", Video_Yuksekligi);
            VideoLinki.Text = DuzenlenmisVideo;


            baglan.Open();
            // The insert also stores the chosen width and height as separate columns, alongside
            // the edited embed code.
            SqlCommand komut = new SqlCommand("INSERT INTO video_tablosu (video_baslik , video_icerik , video_resim , video_linki,  video_kategorisi, video_konusu, video_genislik, video_yukseklik , video_durumu, video_kodu)VALUES(@video_baslik , @video_icerik , @video_resim , @video_linki,  @video_kategorisi, @video_konusu, @video_genislik, @video_yukseklik , @video_durumu, @video_kodu)", baglan);
            komut.Parameters.AddWithValue("@video_baslik", VideoBaslik.Text);
            komut.Parameters.AddWithValue("@video_icerik", VideoIcerik.InnerText);
            komut.Parameters.AddWithValue("@video_resim", resimlink);
            komut.Parameters.AddWithValue("@video_linki", DuzenlenmisVideo);
            komut.Parameters.AddWithValue("@video_kategorisi", VideoKategorisi.Text);
            komut.Parameters.AddWithValue("@video_konusu", VideoKonusu.Text);
            komut.Parameters.AddWithValue("@video_genislik", VideoGenisliks.SelectedItem.Value);
            komut.Parameters.AddWithValue("@video_yukseklik", VideoYuksekliks.SelectedItem.Value);
            komut.Parameters.AddWithValue("@video_durumu", VideoDurumu.SelectedValue);
            komut.Parameters.AddWithValue("@video_kodu", video_kodu);
            komut.ExecuteNonQuery();
            baglan.Close();
            Response.Redirect("tanitim-filmi-ekle?islem=tamam");

        }
        /// <summary>
        /// Updates the video named by the video_id query parameter, which is still on the URL
        /// because the edit form was opened with it. It redirects back to the editor with
        /// video=guncellendi.
        /// </summary>
        protected void VideoGuncelle_ServerClick(object sender, EventArgs e)
        {
            string video_id = Request.QueryString["video_id"];
            string baglantibilgisi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(baglantibilgisi);
            string dosyaadi = Guid.NewGuid().ToString();
            string resimlink = "";
            // When no valid new image is posted, the current image link is read back, so the
            // update keeps the old picture. If no row has that id, the link stays empty and the
            // UPDATE then matches nothing.
            if (VideoImage.HasFile && ResimDosyasiMi(VideoImage.FileName))
            {
                VideoImage.SaveAs(Server.MapPath("../img/videoresim/") + dosyaadi + System.IO.Path.GetExtension(VideoImage.FileName));
                resimlink = "../img/videoresim/" + dosyaadi + System.IO.Path.GetExtension(VideoImage.FileName);
            }
            else
            {

                baglan.Open();
                SqlCommand komut = new SqlCommand("Select * From video_tablosu Where video_id=@video_id", baglan);
                komut.Parameters.Add("@video_id", SqlDbType.VarChar).Value = video_id;
                SqlDataReader veri = komut.ExecuteReader();
                if (veri.Read())
                {
                    resimlink = veri["video_resim"].ToString();
                }
                baglan.Close();

            }

            // The embed code gets the same text replacement as on insert. If the stored code
            // already holds width="..." from an earlier save, the replacement applies again to
            // that text.
            string Video_Genisligi = "width=\"" + VideoGenisliks.SelectedItem.Value + "\" ";
            string Video_Yuksekligi = "height=\"" + VideoYuksekliks.SelectedItem.Value + "\" ";
            string DuzenlenmisVideo = VideoLinki.Text;
            DuzenlenmisVideo = DuzenlenmisVideo.Replace("width=", Video_Genisligi);
            DuzenlenmisVideo = DuzenlenmisVideo.Replace("height=", Video_Yuksekligi);
            VideoLinki.Text = DuzenlenmisVideo;



            baglan.Open();
            SqlCommand komutlar = new SqlCommand("UPDATE video_tablosu SET video_baslik=@video_baslik ,  video_icerik=@video_icerik , video_resim=@video_resim , video_linki=@video_linki , video_kategorisi=@video_kategorisi , video_konusu=@video_konusu , video_genislik=@video_genislik , video_yukseklik=@video_yukseklik , video_durumu=@video_durumu Where video_id=@video_id", baglan);
            komutlar.Parameters.AddWithValue("@video_baslik", VideoBaslik.Text);
            komutlar.Parameters.AddWithValue("@video_icerik", VideoIcerik.InnerText);
            komutlar.Parameters.AddWithValue("@video_resim", resimlink);
            komutlar.Parameters.AddWithValue("@video_linki", DuzenlenmisVideo);
            komutlar.Parameters.AddWithValue("@video_kategorisi", VideoKategorisi.Text);
            komutlar.Parameters.AddWithValue("@video_konusu", VideoKonusu.Text);
            komutlar.Parameters.AddWithValue("@video_genislik", VideoGenisliks.SelectedItem.Value);
            komutlar.Parameters.AddWithValue("@video_yukseklik", VideoYuksekliks.SelectedItem.Value);
            komutlar.Parameters.AddWithValue("@video_durumu", VideoDurumu.SelectedValue);
            komutlar.Parameters.AddWithValue("@video_id", video_id);
            komutlar.ExecuteNonQuery();
            baglan.Close();
            Response.Redirect("tanitim-filmi-ekle?video_id=" + video_id + "&video=guncellendi");
        }
        /// <summary>
        /// Saves the first single-record section to the fixed id "7", the same row Page_Load reads,
        /// keeping the stored image when no valid new image is uploaded.
        /// </summary>
        protected void HakkimizdaKaydet_ServerClick(object sender, EventArgs e)
        {
            string hakkimizda_id = "7";
            string baglantibilgisi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(baglantibilgisi);

            string dosyaadi = Guid.NewGuid().ToString();
            string resimlink = "";
            if (HakkimizdaResim.HasFile && ResimDosyasiMi(HakkimizdaResim.FileName))
            {
                HakkimizdaResim.SaveAs(Server.MapPath("../img/kurumsal/") + dosyaadi + System.IO.Path.GetExtension(HakkimizdaResim.FileName));
                resimlink = "../img/kurumsal/" + dosyaadi + System.IO.Path.GetExtension(HakkimizdaResim.FileName);
            }
            else
            {

                baglan.Open();
                SqlCommand komut = new SqlCommand("Select * From hakkimizda_tablosu Where hakkimizda_id=@hakkimizda_id", baglan);
                komut.Parameters.Add("@hakkimizda_id", SqlDbType.VarChar).Value = hakkimizda_id;
                SqlDataReader veri = komut.ExecuteReader();
                if (veri.Read())
                {
                    resimlink = veri["hakkimizda_resim"].ToString();
                }
                baglan.Close();

            }

            baglan.Open();
            // The fixed id is joined into the SQL text, while the other values go in as
            // parameters. Its value here is always the literal "7".
            SqlCommand komutlar = new SqlCommand("UPDATE hakkimizda_tablosu SET hakkimizda_adi=@hakkimizda_adi ,hakkimizda_icerik=@hakkimizda_icerik , hakkimizda_resim=@hakkimizda_resim , hakkimizda_durum=@hakkimizda_durum Where hakkimizda_id=" + hakkimizda_id, baglan);
            komutlar.Parameters.AddWithValue("@hakkimizda_adi", HakkimizdaBaslik.Text);
            komutlar.Parameters.AddWithValue("@hakkimizda_icerik", HakkimizdaIcerik.InnerText);
            komutlar.Parameters.AddWithValue("@hakkimizda_resim", resimlink);
            komutlar.Parameters.AddWithValue("@hakkimizda_durum", HakkimizdaDurum.SelectedValue);
            komutlar.ExecuteNonQuery();
            baglan.Close();
            // The redirect carries hakkimizda=guncellendi, which the matching Page_Load block
            // shows as the banner on the first GET. The hakkimizda_id parameter is not read by
            // Page_Load.
            Response.Redirect("hakkimizda?hakkimizda_id=" + hakkimizda_id + "&hakkimizda=guncellendi");
        }
        /// <summary>
        /// Saves the second single-record section the same way: image upload or old image, then an
        /// UPDATE of the fixed row "7", then a redirect with the haier=guncellendi flag.
        /// </summary>
        protected void HaierKaydet_ServerClick(object sender, EventArgs e)
        {
            string haier_id = "7";
            string baglantibilgisi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(baglantibilgisi);

            string dosyaadi = Guid.NewGuid().ToString();
            string resimlink = "";
            if (HaierResim.HasFile && ResimDosyasiMi(HaierResim.FileName))
            {
                HaierResim.SaveAs(Server.MapPath("../img/kurumsal/") + dosyaadi + System.IO.Path.GetExtension(HaierResim.FileName));
                resimlink = "../img/kurumsal/" + dosyaadi + System.IO.Path.GetExtension(HaierResim.FileName);
            }
            else
            {

                baglan.Open();
                SqlCommand komut = new SqlCommand("Select * From haier_tablosu Where haier_id=@haier_id", baglan);
                komut.Parameters.Add("@haier_id", SqlDbType.VarChar).Value = haier_id;
                SqlDataReader veri = komut.ExecuteReader();
                if (veri.Read())
                {
                    resimlink = veri["haier_resim"].ToString();
                }
                baglan.Close();

            }

            baglan.Open();
            SqlCommand komutlar = new SqlCommand("UPDATE haier_tablosu SET haier_adi=@haier_adi ,haier_icerik=@haier_icerik , haier_resim=@haier_resim , haier_durum=@haier_durum Where haier_id=" + haier_id, baglan);
            komutlar.Parameters.AddWithValue("@haier_adi", HaierBaslik.Text);
            komutlar.Parameters.AddWithValue("@haier_icerik", HaierIcerik.InnerText);
            komutlar.Parameters.AddWithValue("@haier_resim", resimlink);
            komutlar.Parameters.AddWithValue("@haier_durum", HaierDurum.SelectedValue);
            komutlar.ExecuteNonQuery();
            baglan.Close();
            Response.Redirect("haier?haier_id=" + haier_id + "&haier=guncellendi");
        }
        /// <summary>
        /// Saves the third single-record section in the same steps, to its own table and image
        /// field, and redirects with midea=guncellendi.
        /// </summary>
        protected void MideaKaydet_ServerClick(object sender, EventArgs e)
        {
            string midea_id = "7";
            string baglantibilgisi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(baglantibilgisi);

            string dosyaadi = Guid.NewGuid().ToString();
            string resimlink = "";
            if (MideaResim.HasFile && ResimDosyasiMi(MideaResim.FileName))
            {
                MideaResim.SaveAs(Server.MapPath("../img/kurumsal/") + dosyaadi + System.IO.Path.GetExtension(MideaResim.FileName));
                resimlink = "../img/kurumsal/" + dosyaadi + System.IO.Path.GetExtension(MideaResim.FileName);
            }
            else
            {

                baglan.Open();
                SqlCommand komut = new SqlCommand("Select * From midea_tablosu Where midea_id=@midea_id", baglan);
                komut.Parameters.Add("@midea_id", SqlDbType.VarChar).Value = midea_id;
                SqlDataReader veri = komut.ExecuteReader();
                if (veri.Read())
                {
                    resimlink = veri["midea_resim"].ToString();
                }
                baglan.Close();

            }

            baglan.Open();
            SqlCommand komutlar = new SqlCommand("UPDATE midea_tablosu SET midea_adi=@midea_adi ,midea_icerik=@midea_icerik , midea_resim=@midea_resim , midea_durum=@midea_durum Where midea_id=" + midea_id, baglan);
            komutlar.Parameters.AddWithValue("@midea_adi", MideaBaslik.Text);
            komutlar.Parameters.AddWithValue("@midea_icerik", MideaIcerik.InnerText);
            komutlar.Parameters.AddWithValue("@midea_resim", resimlink);
            komutlar.Parameters.AddWithValue("@midea_durum", MideaDurum.SelectedValue);
            komutlar.ExecuteNonQuery();
            baglan.Close();
            Response.Redirect("midea?midea_id=" + midea_id + "&midea=guncellendi");
        }
        /// <summary>
        /// Inserts a new document row. It uses the same 9-digit clock code scheme as video insert,
        /// so two saves in the same microsecond, or about 1000 seconds apart, can share a code.
        /// </summary>
        protected void BelgeKaydet_ServerClick(object sender, EventArgs e)
        {
            string baglantibilgisi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(baglantibilgisi);
            string belge_kodu = String.Format("{0:d9}", (DateTime.Now.Ticks / 10) % 1000000000);
            string dosyaadi = Guid.NewGuid().ToString();
            string resimlink = "";
            // Document images go to ../img/belge/ under a GUID name. A missing or non-image upload
            // stores an empty link.
            if (BelgeImage.HasFile && ResimDosyasiMi(BelgeImage.FileName))
            {
                BelgeImage.SaveAs(Server.MapPath("../img/belge/") + dosyaadi + System.IO.Path.GetExtension(BelgeImage.FileName));
                resimlink = "../img/belge/" + dosyaadi + System.IO.Path.GetExtension(BelgeImage.FileName);
            }
            else
            {
                resimlink = "";
            }


            baglan.Open();
            // belge_tarihi is passed as the raw text of the BelgeTarihi box. AddWithValue
            // therefore sends a string, and the database column decides how that text is
            // converted.
            SqlCommand komut = new SqlCommand("INSERT INTO belge_tablosu (belge_adi , belge_aciklamasi , belge_verilme_nedeni , belge_durumu,  belge_resim, belge_kodu, belge_tarihi)VALUES(@belge_adi , @belge_aciklamasi , @belge_verilme_nedeni , @belge_durumu,  @belge_resim, @belge_kodu, @belge_tarihi)", baglan);
            komut.Parameters.AddWithValue("@belge_adi", BelgeAdi.Text);
            komut.Parameters.AddWithValue("@belge_aciklamasi", BelgeIcerik.InnerText);
            komut.Parameters.AddWithValue("@belge_verilme_nedeni", BelgeVerilme.Text);
            komut.Parameters.AddWithValue("@belge_durumu", BelgeDurumu.SelectedValue);
            komut.Parameters.AddWithValue("@belge_resim", resimlink);
            komut.Parameters.AddWithValue("@belge_kodu", belge_kodu);
            komut.Parameters.AddWithValue("@belge_tarihi", BelgeTarihi.Text);
            komut.ExecuteNonQuery();
            baglan.Close();
            Response.Redirect("belge-ekle?islem=tamam");

        }
        /// <summary>
        /// Updates the document named by the belge_id query parameter, keeping the stored image
        /// when no valid new image is posted. It then returns to the editor, where Page_Load shows
        /// the belge=guncellendi banner inside its belge_id branch.
        /// </summary>
        protected void BelgeGuncelle_ServerClick(object sender, EventArgs e)
        {
            string belge_id  = Request.QueryString["belge_id"];
            string baglantibilgisi = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(baglantibilgisi);

            string dosyaadi = Guid.NewGuid().ToString();
            string resimlink = "";
            if (BelgeImage.HasFile && ResimDosyasiMi(BelgeImage.FileName))
            {
                BelgeImage.SaveAs(Server.MapPath("../img/belge/") + dosyaadi + System.IO.Path.GetExtension(BelgeImage.FileName));
                resimlink = "../img/belge/" + dosyaadi + System.IO.Path.GetExtension(BelgeImage.FileName);
            }
            else
            {

                baglan.Open();
                SqlCommand komut = new SqlCommand("Select * From belge_tablosu Where belge_id=@belge_id", baglan);
                komut.Parameters.Add("@belge_id", SqlDbType.VarChar).Value = belge_id;
                SqlDataReader veri = komut.ExecuteReader();
                if (veri.Read())
                {
                    resimlink = veri["belge_resim"].ToString();
                }
                baglan.Close();

            }

            baglan.Open();
            SqlCommand komutlar = new SqlCommand("UPDATE belge_tablosu SET belge_adi=@belge_adi , belge_aciklamasi=@belge_aciklamasi , belge_verilme_nedeni=@belge_verilme_nedeni , belge_durumu=@belge_durumu , belge_resim=@belge_resim ,  belge_tarihi=@belge_tarihi  Where belge_id=@belge_id", baglan);
            komutlar.Parameters.AddWithValue("@belge_adi", BelgeAdi.Text);
            komutlar.Parameters.AddWithValue("@belge_aciklamasi", BelgeIcerik.InnerText);
            komutlar.Parameters.AddWithValue("@belge_verilme_nedeni", BelgeVerilme.Text);
            komutlar.Parameters.AddWithValue("@belge_durumu", BelgeDurumu.SelectedValue);
            komutlar.Parameters.AddWithValue("@belge_resim", resimlink);
            komutlar.Parameters.AddWithValue("@belge_tarihi", BelgeTarihi.Text);
            komutlar.Parameters.AddWithValue("@belge_id", belge_id);
            komutlar.ExecuteNonQuery();
            baglan.Close();
            Response.Redirect("belge-ekle?belge_id=" + belge_id + "&belge=guncellendi");
        }
        /// <summary>
        /// Decides image-ness from the file name's extension only, never from the file's contents.
        /// </summary>
        private static bool ResimDosyasiMi(string dosyaAdi)
        {
            // GetMimeMapping maps by extension. For example, photo.JPG maps to image/jpeg and
            // returns true, report.pdf maps to application/pdf and returns false, and an unknown
            // extension maps to application/octet-stream and returns false. The prefix check
            // ignores case.
            return MimeMapping.GetMimeMapping(dosyaAdi).StartsWith("image/", StringComparison.OrdinalIgnoreCase);
        }
    }
}
