/*
 * Manages company contact records in iletisim_tablosu at /panel/iletisim; on any other path
 * Page_Load does nothing. Each load binds every row to a repeater and styles each row by
 * firma_durumu. When firma_edit names a row on a GET, it fills the form from that row. It picks a
 * banner from the islem and firma values and performs delete, deactivate or activate requests
 * given in the query string, then redirects with a banner value. The save and update handlers
 * store an optional uploaded image under img/firma with a GUID name, write the row from the form
 * and redirect to the list with islem=tamam.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace LorveRia.panel
{
    public partial class bize_ulasin : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.FilePath == "/panel/iletisim")
            {
                string baglanti = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                SqlConnection baglan = new SqlConnection(baglanti);

                Iletisim.Visible = true;

                baglan.Open();
                SqlCommand command = new SqlCommand("SELECT * FROM iletisim_tablosu", baglan);
                SqlDataReader reader;
                // An exception from the query is discarded, which leaves the repeater empty and
                // gives the loop below no items.
                try
                {
                    reader = command.ExecuteReader();
                    IletisimFirmalar.DataSource = reader;
                    IletisimFirmalar.DataBind();
                    reader.Close();
                }
                catch { }
                finally
                {
                    baglan.Close();
                }
                baglan.Close();

                // Each row's FirmaId label drives a second lookup of that company to read
                // firma_durumu, one query per row.
                foreach (RepeaterItem item in IletisimFirmalar.Items)
                {
                    Label aktif = (Label)item.FindControl("aktif");
                    Label pasif = (Label)item.FindControl("pasif");
                    Label id = (Label)item.FindControl("FirmaId");
                    HtmlControl Table = (HtmlControl)item.FindControl("TableKontrol");






                    baglan.Open();
                    SqlCommand read = new SqlCommand("Select * From  iletisim_tablosu Where firma_id=@firma_id", baglan);
                    read.Parameters.Add("@firma_id", SqlDbType.VarChar).Value = id.Text;

                    SqlDataReader dr4 = read.ExecuteReader();
                    if (dr4.Read())
                    {
                        // Only "1" counts as active: such a row is fully opaque and its pasif
                        // label is revealed. Any other value, NULL included, dims the row to half
                        // opacity and reveals aktif.
                        if (dr4["firma_durumu"].ToString() == "1")
                        {
                            pasif.Visible = true;
                            Table.Style.Add("opacity", "1");
                        }
                        else
                        {
                            aktif.Visible = true;
                            Table.Style.Add("opacity", "0.5");
                        }
                        dr4.Close();
                    }
                    baglan.Close();

                }






                // firma_edit names the firma_id to load. The postback check matters because
                // Page_Load runs before the click handler, and refilling here would make the
                // handler read values from the database instead of the user's edits.
                if (Request.QueryString["firma_edit"] != null && !IsPostBack)
                {
                    // Swaps the save button for the update button, so the click goes to
                    // FirmaGuncelle_ServerClick, which reads firma_edit from the same URL.
                    FirmaKayedet.Visible = false;
                    FirmaGuncelle.Visible = true;

                    baglan.Open();
                    SqlCommand komut4 = new SqlCommand("Select * From  iletisim_tablosu Where firma_id=@firma_id", baglan);
                    komut4.Parameters.Add("@firma_id", SqlDbType.VarChar).Value = Request.QueryString["firma_edit"];
                    SqlDataReader dr4 = komut4.ExecuteReader();
                    if (dr4.Read())
                    {
                        FirmaAdi.Text = dr4["firma_adi"].ToString();
                        FirmaAdres.InnerText = dr4["firma_adresi"].ToString();
                        FirmaTel1.Text = dr4["firma_tel_01"].ToString();
                        FirmaTel2.Text = dr4["firma_tel_02"].ToString();
                        FirmaTel3.Text = dr4["firma_tel_03"].ToString();
                        FirmaFax.Text = dr4["firma_fax"].ToString();
                        FirmaHarita.Text = dr4["firma_google_maps"].ToString();
                        // SelectedValue must match an item in FirmaDurumu; a stored value with no
                        // matching item makes the setter throw.
                        FirmaDurumu.SelectedValue = dr4["firma_durumu"].ToString();
                        IletisimResimBG.Style.Add("background-image", "url(" + dr4["firma_resim"].ToString() + ")");
                        dr4.Close();
                    }
                    baglan.Close();
                }



                // islem=tamam on its own is the add-success banner that follows
                // FirmaKayedet_ServerClick's redirect; a firma value of aktif, pasif, silme or
                // guncellendi overwrites it. For example, ?islem=tamam&firma=guncellendi, sent by
                // the update handler, ends with the updated banner.
                if (Request.QueryString["islem"] == "tamam")
                {
                    Uyari.Text = "<div class=\"alert alert-success text-center\">Firma Ekleme Başarılı!</div>";
                    if (Request.QueryString["firma"] == "aktif")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Firma Aktif!</div>";
                    }
                    if (Request.QueryString["firma"] == "pasif")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">Firma Pasif!</div>";
                    }
                    if (Request.QueryString["firma"] == "silme")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">Firma Silindi !</div>";
                    }
                    if (Request.QueryString["firma"] == "guncellendi")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Firma Güncellendi !</div>";
                    }

                }
                // In a delete request, firma_sil names the row. The redirect swaps the action URL
                // for a banner URL, so reloading the result does not delete again.
                if (Request.QueryString["silme"] == "tamam")
                {
                    string firma_sil = Request.QueryString["firma_sil"];
                    SqlCommand komut2 = new SqlCommand("DELETE FROM iletisim_tablosu WHERE firma_id=@firma_id ", baglan);
                    komut2.Parameters.AddWithValue("@firma_id", firma_sil);
                    baglan.Open();
                    komut2.ExecuteNonQuery();
                    baglan.Close();
                    Response.Redirect("iletisim?islem=tamam&firma=silme");
                }


                // Deactivation and activation differ only in the value written, 0 or 1, for the
                // firma_id in the query string. Each redirect stops the request, so only the first
                // matching action block runs.
                if (Request.QueryString["pasif"] == "tamam")
                {
                    string firma_id = Request.QueryString["firma_id"];
                    baglan.Open();
                    SqlCommand komut3 = new SqlCommand("UPDATE iletisim_tablosu SET firma_durumu=@firma_durumu Where firma_id=@firma_id", baglan);
                    komut3.Parameters.AddWithValue("@firma_durumu", 0);
                    komut3.Parameters.AddWithValue("@firma_id", firma_id);
                    komut3.ExecuteNonQuery();
                    baglan.Close();
                    Response.Redirect("iletisim?islem=tamam&firma=pasif");
                }

                if (Request.QueryString["aktif"] == "tamam")
                {
                    string firma_id = Request.QueryString["firma_id"];
                    baglan.Open();
                    SqlCommand komut3 = new SqlCommand("UPDATE iletisim_tablosu SET firma_durumu=@firma_durumu Where firma_id=@firma_id", baglan);
                    komut3.Parameters.AddWithValue("@firma_durumu", 1);
                    komut3.Parameters.AddWithValue("@firma_id", firma_id);
                    komut3.ExecuteNonQuery();
                    baglan.Close();
                    Response.Redirect("iletisim?islem=tamam&firma=aktif");
                }


            }
        }

        protected void FirmaKayedet_ServerClick(object sender, EventArgs e)
        {
            string baglanti = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(baglanti);

            // A fresh GUID becomes the file name and the upload keeps its own extension, so two
            // uploads with the same name do not collide; for example, logo.PNG is saved as
            // <guid>.PNG.
            string rastgele = System.Guid.NewGuid().ToString();
            string dosyaad = "";
            // With no file, or with a disallowed extension, firma_resim is stored as an empty
            // string.
            if (IletisimResim.HasFile && ResimUzantisiGecerli(IletisimResim.FileName))
            {
                // Server.MapPath resolves ../img/firma/ relative to this page's folder, and the
                // same relative string is stored in the row, where Page_Load later puts it into a
                // CSS url().
                IletisimResim.SaveAs(Server.MapPath("../img/firma/") + rastgele + Path.GetExtension(IletisimResim.FileName));
                dosyaad = "../img/firma/" + rastgele + Path.GetExtension(IletisimResim.FileName);
            }
            else
            {
                dosyaad = "";
            }
            baglan.Open();
            SqlCommand komut = new SqlCommand("INSERT INTO iletisim_tablosu (firma_adi, firma_adresi, firma_tel_01, firma_tel_02 , firma_tel_03 , firma_fax , firma_google_maps , firma_durumu , firma_resim)" +
                                  "VALUES(@firma_adi, @firma_adresi, @firma_tel_01, @firma_tel_02 , @firma_tel_03 , @firma_fax , @firma_google_maps , @firma_durumu , @firma_resim)", baglan);

            komut.Parameters.AddWithValue("@firma_adi", FirmaAdi.Text);
            komut.Parameters.AddWithValue("@firma_adresi", FirmaAdres.InnerText);
            komut.Parameters.AddWithValue("@firma_tel_01", FirmaTel1.Text);
            komut.Parameters.AddWithValue("@firma_tel_02", FirmaTel2.Text);
            komut.Parameters.AddWithValue("@firma_tel_03", FirmaTel3.Text);
            komut.Parameters.AddWithValue("@firma_fax", FirmaFax.Text);
            komut.Parameters.AddWithValue("@firma_google_maps", FirmaHarita.Text);
            komut.Parameters.AddWithValue("@firma_durumu", FirmaDurumu.SelectedValue);
            komut.Parameters.AddWithValue("@firma_resim", dosyaad);
            komut.ExecuteNonQuery();
            baglan.Close();

            // The bare islem=tamam makes the next load show the add-success banner.
            Response.Redirect("iletisim?islem=tamam");
        }

        protected void FirmaGuncelle_ServerClick(object sender, EventArgs e)
        {
            // The target id comes from the edit URL, which the postback keeps, not from a form
            // field.
            string id = Request.QueryString["firma_edit"];
            string baglanti = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(baglanti);

            string rastgele = System.Guid.NewGuid().ToString();
            string dosyaad = "";

            // The stored firma_resim is kept when no valid new image arrives, because the UPDATE
            // writes every column, including the image path. If the row is missing, the path stays
            // empty and the UPDATE then changes nothing.
            if (IletisimResim.HasFile && ResimUzantisiGecerli(IletisimResim.FileName))
            {
                IletisimResim.SaveAs(Server.MapPath("../img/firma/") + rastgele + Path.GetExtension(IletisimResim.FileName));
                dosyaad = "../img/firma/" + rastgele + Path.GetExtension(IletisimResim.FileName);
            }
            else
            {
                baglan.Open();
                SqlCommand komut8 = new SqlCommand("Select * From iletisim_tablosu Where firma_id=@firma_id", baglan);
                komut8.Parameters.Add("@firma_id", SqlDbType.VarChar).Value = id;
                SqlDataReader dr8 = komut8.ExecuteReader();
                if (dr8.Read())
                {
                    dosyaad = dr8["firma_resim"].ToString();
                }
                baglan.Close();
            }


            baglan.Open();

            SqlCommand komut = new SqlCommand("UPDATE iletisim_tablosu SET firma_adi=@firma_adi, firma_adresi=@firma_adresi, firma_tel_01=@firma_tel_01, firma_tel_02=@firma_tel_02 , firma_tel_03=@firma_tel_03 , firma_fax=@firma_fax , firma_google_maps=@firma_google_maps , firma_durumu=@firma_durumu , firma_resim=@firma_resim Where firma_id=@firma_id", baglan);
            komut.Parameters.AddWithValue("@firma_adi", FirmaAdi.Text);
            komut.Parameters.AddWithValue("@firma_adresi", FirmaAdres.InnerText);
            komut.Parameters.AddWithValue("@firma_tel_01", FirmaTel1.Text);
            komut.Parameters.AddWithValue("@firma_tel_02", FirmaTel2.Text);
            komut.Parameters.AddWithValue("@firma_tel_03", FirmaTel3.Text);
            komut.Parameters.AddWithValue("@firma_fax", FirmaFax.Text);
            komut.Parameters.AddWithValue("@firma_google_maps", FirmaHarita.Text);
            komut.Parameters.AddWithValue("@firma_durumu", FirmaDurumu.SelectedValue);
            komut.Parameters.AddWithValue("@firma_resim", dosyaad);
            komut.Parameters.AddWithValue("@firma_id", id);
            komut.ExecuteNonQuery();
            baglan.Close();

            // The redirect drops firma_edit, so the next load leaves edit mode and shows the
            // updated banner.
            Response.Redirect("iletisim?islem=tamam&firma=guncellendi");
        }

        /// <summary>
        /// Uses the same rule as the news page's check: the last extension of the name, lower-cased
        /// with invariant rules, must be one of six image types. For example, Logo.WEBP gives .webp
        /// and passes, while a file with no extension gives an empty string and fails.
        /// </summary>
        private static bool ResimUzantisiGecerli(string dosyaAdi)
        {
            string uzanti = Path.GetExtension(dosyaAdi).ToLowerInvariant();
            return uzanti == ".jpg" || uzanti == ".jpeg" || uzanti == ".png" || uzanti == ".gif" || uzanti == ".bmp" || uzanti == ".webp";
        }
    }
}
