/*
 * Manages the news items in haber_tablosu from one admin page that serves two paths. At
 * /panel/guncel, Page_Load lists every row and styles each one by its haber_durum flag. When
 * guncel_edit names a row, it switches to an edit form filled from that row. It also shows banners
 * chosen by query-string values and carries out delete, deactivate and activate requests given in
 * the query string, each ending in a redirect back to the list. At /panel/guncel-ekle it only
 * reveals the entry form. The add and update button handlers store an optional uploaded image
 * under img/guncel with a GUID name and write the row, taking the date fields from the server
 * clock.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LorveRia.panel
{
    public partial class guncel : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.FilePath == "/panel/guncel")
            {
                Guncel_Liste.Visible = true;
                HaberListeDiv.Attributes.Add("class", "btn btn-outline-primary  btn-sm active");
                string baglanti = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                SqlConnection baglan = new SqlConnection(baglanti);

                baglan.Open();
                SqlCommand command = new SqlCommand("Select * from haber_tablosu", baglan);
                SqlDataReader reader;
                // An exception from the query is discarded, which leaves the list empty and gives
                // the loop below no items.
                try
                {
                    reader = command.ExecuteReader();
                    HaberListesi.DataSource = reader;
                    HaberListesi.DataBind();
                    reader.Close();
                }
                catch { }
                finally
                {
                    baglan.Close();
                }
                baglan.Close();

                // Each bound row is looked up again by the id shown in its HaberId label, one
                // query per row, to read haber_durum and style the row.
                foreach (RepeaterItem item in HaberListesi.Items)
                {

                    Label aktif = (Label)item.FindControl("aktif");
                    Label pasif = (Label)item.FindControl("pasif");
                    Label status = (Label)item.FindControl("HaberDurumu");
                    Label id = (Label)item.FindControl("HaberId");
                    HtmlControl Table = (HtmlControl)item.FindControl("TableKontrol");

                    baglan.Open();
                    SqlCommand read = new SqlCommand("Select * From haber_tablosu Where haber_id=@haber_id", baglan);
                    read.Parameters.Add("@haber_id", SqlDbType.VarChar).Value = id.Text;

                    SqlDataReader dr4 = read.ExecuteReader();
                    if (dr4.Read())
                    {
                        // Only the text "1" counts as active. A 0, any other value, or a NULL
                        // (which ToString turns into an empty string) falls to the passive branch,
                        // which dims the row to half opacity and reveals the aktif label instead
                        // of pasif.
                        if (dr4["haber_durum"].ToString() == "1")
                        {
                            status.Text = "Aktif";
                            pasif.Visible = true;
                            Table.Style.Add("opacity", "1");
                        }
                        else
                        {
                            status.Text = "Pasif";
                            aktif.Visible = true;
                            Table.Style.Add("opacity", "0.5");
                        }
                        dr4.Close();
                    }
                    baglan.Close();

                }


                // In edit mode, guncel_edit carries the haber_id to edit. It stays in the URL for
                // the update handler's postback and redirect, and that handler reads it again.
                if (Request.QueryString["guncel_edit"] != null)
                {
                    // The form is filled only on a GET; on the update postback Page_Load runs
                    // before the click handler, and refilling here would replace the user's edits
                    // with the stored values.
                    if (!IsPostBack)
                    {
                        GuncelEkle.Visible = false;
                        GuncelGuncelle.Visible = true;
                        Guncel_Liste.Visible = false;
                        Guncel_Icerik.Visible = true;

                        baglan.Open();
                        SqlCommand komut = new SqlCommand("Select * From  haber_tablosu Where haber_id=@haber_id", baglan);
                        komut.Parameters.Add("@haber_id", SqlDbType.VarChar).Value = Request.QueryString["guncel_edit"];
                        SqlDataReader dr = komut.ExecuteReader();
                        if (dr.Read())
                        {
                            GuncelBaslik.Text = dr["haber_baslik"].ToString();
                            GuncelIcerik.InnerText = dr["haber_icerik"].ToString();
                            GuncelKonu.Text = dr["haber_konusu"].ToString();
                            // SelectedValue must match an item in GuncelDurum; a stored value with
                            // no matching item makes the setter throw.
                            GuncelDurum.SelectedValue = dr["haber_durum"].ToString();
                            // The stored relative image path, as written by the add or update
                            // handler, becomes the preview's CSS background.
                            GuncelResimDIV.Style.Add("background-image", "url(" + dr["haber_resim"].ToString() + ")");
                            dr.Close();

                        }
                        baglan.Close();
                    }

                    if (Request.QueryString["guncel"] == "guncellendi")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">İçerik Güncellendi !</div>";
                    }
                }



                // islem=tamam on its own shows the add-success banner; a guncel value of aktif,
                // pasif or silme replaces it, because each later assignment overwrites Uyari.Text.
                // For example, ?islem=tamam&guncel=pasif ends with the red passive banner.
                if (Request.QueryString["islem"] == "tamam")
                {
                    Uyari.Text = "<div class=\"alert alert-success text-center\">İçerik Ekleme Başarılı!</div>";
                    if (Request.QueryString["guncel"] == "aktif")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">İçerik Aktif!</div>";
                    }
                    if (Request.QueryString["guncel"] == "pasif")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">İçerik Pasif!</div>";
                    }
                    if (Request.QueryString["guncel"] == "silme")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">İçerik Silindi !</div>";
                    }
                }

                // In a delete request, guncel_sil names the haber_id. These action blocks run
                // after the list has been bound; the redirect then reloads the list without the
                // deleted row and swaps the action URL for a banner URL, so refreshing the result
                // does not delete again.
                if (Request.QueryString["silme"] == "tamam")
                {
                    string haber_sil = Request.QueryString["guncel_sil"];
                    SqlCommand komut2 = new SqlCommand("DELETE FROM haber_tablosu WHERE haber_id=@haber_id ", baglan);
                    komut2.Parameters.AddWithValue("@haber_id", haber_sil);
                    baglan.Open();
                    komut2.ExecuteNonQuery();
                    baglan.Close();
                    Response.Redirect("guncel?islem=tamam&guncel=silme");
                }

                // Deactivation sets haber_durum to 0 for the id in haber_id; the aktif block below
                // does the same with 1.
                if (Request.QueryString["pasif"] == "tamam")
                {
                    string haber_id = Request.QueryString["haber_id"];
                    baglan.Open();
                    SqlCommand komut3 = new SqlCommand("UPDATE haber_tablosu SET haber_durum=@haber_durum Where haber_id=@haber_id", baglan);
                    komut3.Parameters.AddWithValue("@haber_durum", 0);
                    komut3.Parameters.AddWithValue("@haber_id", haber_id);
                    komut3.ExecuteNonQuery();
                    baglan.Close();
                    // Response.Redirect ends the request here, so a URL that carries both
                    // pasif=tamam and aktif=tamam runs only this block.
                    Response.Redirect("guncel?islem=tamam&guncel=pasif");

                }

                if (Request.QueryString["aktif"] == "tamam")
                {
                    string haber_id = Request.QueryString["haber_id"];
                    baglan.Open();
                    SqlCommand komut3 = new SqlCommand("UPDATE haber_tablosu SET haber_durum=@haber_durum Where haber_id=@haber_id", baglan);
                    komut3.Parameters.AddWithValue("@haber_durum", 1);
                    komut3.Parameters.AddWithValue("@haber_id", haber_id);
                    komut3.ExecuteNonQuery();
                    baglan.Close();
                    Response.Redirect("guncel?islem=tamam&guncel=aktif");
                }
            }

            // At this path the add form is shown without the list and without any database access.
            if (Request.FilePath == "/panel/guncel-ekle")
            {
                Guncel_Icerik.Visible = true;
                HaberEkleDiv.Attributes.Add("class", "btn btn-outline-success  btn-sm active");
            }


        }

        protected void GuncelEkle_ServerClick(object sender, EventArgs e)
        {
            // A fresh GUID becomes the file name and the upload keeps its own extension, so two
            // uploads with the same name do not collide; for example, photo.PNG is saved as
            // <guid>.PNG.
            string rastgele = System.Guid.NewGuid().ToString();
            string dosyaad = "";
            // With no file, or with an extension outside the allowed list, nothing is saved and
            // haber_resim is stored as an empty string.
            if (GuncelResim.HasFile && ResimUzantisiGecerli(GuncelResim.FileName))
            {
                // Server.MapPath resolves ../img/guncel/ relative to this page's folder, and the
                // same relative string is stored in the row, where Page_Load later puts it into a
                // CSS url().
                GuncelResim.SaveAs(Server.MapPath("../img/guncel/") + rastgele + Path.GetExtension(GuncelResim.FileName));
                dosyaad = "../img/guncel/" + rastgele + Path.GetExtension(GuncelResim.FileName);
            }
            string baglanti = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(baglanti);
            baglan.Open();
            SqlCommand komut = new SqlCommand("INSERT INTO haber_tablosu (haber_baslik, haber_icerik, haber_ay_sayi , haber_ay_yazi, haber_konusu , haber_resim , haber_tarih , haber_durum)" +
                                  "VALUES(@haber_baslik, @haber_icerik, @haber_ay_sayi , @haber_ay_yazi, @haber_konusu , @haber_resim , @haber_tarih , @haber_durum)", baglan);

            komut.Parameters.AddWithValue("@haber_baslik", GuncelBaslik.Text);
            komut.Parameters.AddWithValue("@haber_icerik", GuncelIcerik.InnerText);
            // The two-digit day of the month, the month's full name in the current culture, and
            // the dd.MM.yyyy date are all read from the server clock at insert time.
            komut.Parameters.AddWithValue("@haber_ay_sayi", DateTime.Now.ToString("dd"));
            komut.Parameters.AddWithValue("@haber_ay_yazi", DateTime.Now.ToString("MMMM"));
            komut.Parameters.AddWithValue("@haber_konusu", GuncelKonu.Text);
            komut.Parameters.AddWithValue("@haber_resim", dosyaad);
            komut.Parameters.AddWithValue("@haber_tarih", DateTime.Now.ToString("dd.MM.yyyy"));
            komut.Parameters.AddWithValue("@haber_durum", GuncelDurum.SelectedValue);
            komut.ExecuteNonQuery();
            baglan.Close();

            // No redirect follows, so the form keeps its posted values and only the banner
            // confirms the insert.
            Uyari.Text = "<div class=\"alert alert-success text-center\">İçerik Başarıyla Eklendi!</div>";
        }

        protected void GuncelGuncelle_ServerClick(object sender, EventArgs e)
        {
            string baglanti = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(baglanti);
            string rastgele = System.Guid.NewGuid().ToString();
            string dosyaad = "";



            // A new valid upload replaces the image path. Otherwise the current haber_resim is
            // read back so that the UPDATE, which writes every column, keeps the old image. If the
            // row is gone, the path stays empty and the UPDATE matches nothing.
            if (GuncelResim.HasFile && ResimUzantisiGecerli(GuncelResim.FileName))
            {
                GuncelResim.SaveAs(Server.MapPath("../img/guncel/") + rastgele + Path.GetExtension(GuncelResim.FileName));
                dosyaad = "../img/guncel/" + rastgele + Path.GetExtension(GuncelResim.FileName);
            }
            else
            {
                baglan.Open();
                SqlCommand komut = new SqlCommand("Select * From haber_tablosu Where haber_id=@haber_id", baglan);
                komut.Parameters.Add("@haber_id", SqlDbType.VarChar).Value = Request.QueryString["guncel_edit"];
                SqlDataReader dr = komut.ExecuteReader();
                if (dr.Read())
                {
                    dosyaad = dr["haber_resim"].ToString();
                }
                baglan.Close();
            }






            baglan.Open();

            SqlCommand komut2 = new SqlCommand("UPDATE haber_tablosu SET haber_baslik=@haber_baslik, haber_icerik=@haber_icerik, haber_ay_sayi=@haber_ay_sayi , haber_ay_yazi=@haber_ay_yazi, haber_konusu=@haber_konusu , haber_resim=@haber_resim , haber_tarih=@haber_tarih , haber_durum=@haber_durum  Where haber_id=@haber_id", baglan);
            komut2.Parameters.AddWithValue("@haber_baslik", GuncelBaslik.Text);
            komut2.Parameters.AddWithValue("@haber_icerik", GuncelIcerik.InnerText);
            // The date columns are overwritten with the edit time, so an edited item carries the
            // date of its last update rather than the date it was created.
            komut2.Parameters.AddWithValue("@haber_ay_sayi", DateTime.Now.ToString("dd"));
            komut2.Parameters.AddWithValue("@haber_ay_yazi", DateTime.Now.ToString("MMMM"));
            komut2.Parameters.AddWithValue("@haber_konusu", GuncelKonu.Text);
            komut2.Parameters.AddWithValue("@haber_resim", dosyaad);
            komut2.Parameters.AddWithValue("@haber_tarih", DateTime.Now.ToString("dd.MM.yyyy"));
            komut2.Parameters.AddWithValue("@haber_durum", GuncelDurum.SelectedValue);
            komut2.Parameters.AddWithValue("@haber_id", Request.QueryString["guncel_edit"]);
            komut2.ExecuteNonQuery();
            baglan.Close();


            // Redirects back into edit mode for the same id with guncel=guncellendi; that GET
            // refills the form from the database and shows the updated banner.
            Response.Redirect("guncel?guncel_edit=" + Request.QueryString["guncel_edit"] + "&guncel=guncellendi");

        }

        /// <summary>
        /// Accepts a file name whose last extension, lower-cased with invariant rules, is one of
        /// six image extensions. For example, Photo.JPG gives .jpg and passes, a.txt.png gives .png
        /// and passes, and a name with no extension gives an empty string and fails.
        /// </summary>
        internal static bool ResimUzantisiGecerli(string dosyaAdi)
        {
            string uzanti = Path.GetExtension(dosyaAdi).ToLowerInvariant();
            return uzanti == ".jpg" || uzanti == ".jpeg" || uzanti == ".png" || uzanti == ".gif" || uzanti == ".bmp" || uzanti == ".webp";
        }

    }
}
