/*
 * Serves two routes from one page class. The list route binds every row of referans_tablosu to a
 * repeater, marks each row active or passive, and carries out delete and status commands given in
 * the query string, then redirects with a flag that becomes a message. The add route shows a form
 * that inserts a new row, or, when referans_edit names a row, loads that row and saves changes to
 * it. Page_Load picks the route by Request.FilePath, and the two button handlers store the form,
 * saving an uploaded image under a GUID name before redirecting.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Configuration;
using System.Data;

namespace LorveRia.panel
{
    public partial class referanslar : System.Web.UI.Page
    {
        /// <summary>
        /// Each route is chosen by exact, case-sensitive comparison of the path, so any other path
        /// (for example one with a trailing slash) sets up neither section.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if  (Request.FilePath == "/panel/referanslar")
            {
                // List route: the rows are bound first, each item is styled next, and the
                // query-string commands are handled last.
                Referans_Liste.Visible = true;
                ReferansListeDiv.Attributes.Add("class", "btn btn-outline-primary  btn-sm active");
                //Repeater ıcıne verıler Yazdırılıyor...
                string connectionString = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                SqlConnection baglanti = new SqlConnection(connectionString);
                baglanti.Open();
                // The repeater is bound straight from the reader, so DataBind has to finish before
                // the loop below, because Items stays empty until binding.
                SqlCommand cmd = new SqlCommand("Select * from referans_tablosu", baglanti);
                try
                {
                    SqlDataReader dr = cmd.ExecuteReader();
                    ReferansListesi.DataSource = dr;
                    ReferansListesi.DataBind();
                    dr.Close();
                }
                catch { }
                finally
                {
                    baglanti.Close();
                }
                baglanti.Close();
                // For each bound item, the status is read again by the id shown in its ReferansId
                // label. The value "1" gives "Aktif", full opacity and a visible pasif control.
                // Any other value, including a NULL column (which ToString turns into ""), gives
                // "Pasif", opacity 0.5, a visible aktif control and a hidden delete label.
                // Example: referans_durum 0 gives "Pasif" with opacity 0.5.
                foreach (RepeaterItem item in ReferansListesi.Items)
                {
                    Label aktif = (Label)item.FindControl("aktif");
                    Label pasif = (Label)item.FindControl("pasif");
                    
                    Label ReferansDurumu = (Label)item.FindControl("ReferansDurumu");
                    Label ReferansId = (Label)item.FindControl("ReferansId");
                    Label ReferansSilme = (Label)item.FindControl("ReferansSilme");
                    HtmlControl Table = (HtmlControl)item.FindControl("TableKontrol");
                    // The connection is closed at the end of each pass, so it is opened again for
                    // every item.
                    baglanti.Open();
                    SqlCommand secmeKomutu = new SqlCommand("Select * From referans_tablosu Where referans_id=@referans_id", baglanti);
                    secmeKomutu.Parameters.Add("@referans_id", SqlDbType.VarChar).Value = ReferansId.Text;
                    SqlDataReader okuyucu = secmeKomutu.ExecuteReader();
                    // When no row matches, the item keeps its template defaults and no status text
                    // is set.
                    if (okuyucu.Read())
                    {
                        if (okuyucu["referans_durum"].ToString() == "1")
                        {
                            ReferansDurumu.Text = "Aktif";
                            pasif.Visible = true;
                            Table.Style.Add("opacity", "1");
                        }
                        else
                        {
                            ReferansDurumu.Text = "Pasif";
                            aktif.Visible = true;
                            Table.Style.Add("opacity", "0.5");
                            ReferansSilme.Visible = false;
                        }
                        okuyucu.Close();
                    }
                    baglanti.Close();
                }

                //Sayfadaki müdahaleleri yaptırıyorum...
                if (Request.QueryString["islem"] == "tamam")
                {
                    Uyari.Text = "<div class=\"alert alert-success text-center\">İçerik Ekleme Başarılı!</div>";
                    if (Request.QueryString["referans"] == "aktif")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">İçerik Aktif!</div>";
                    }
                    if (Request.QueryString["referans"] == "pasif")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">İçerik Pasif!</div>";
                    }
                    if (Request.QueryString["referans"] == "silme")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">İçerik Silindi !</div>";
                    }
                    
                }
                // These commands run after the list has already been bound. The redirect
                // afterwards makes the browser load the list again so that it shows the change.
                if(Request.QueryString["silme"] == "tamam")
                {
                    // The id to delete comes from referans_sil and is sent as a parameter, not
                    // concatenated into the SQL.
                    string silme = Request.QueryString["referans_sil"];
                    SqlCommand cmd1 = new SqlCommand("DELETE FROM referans_tablosu WHERE referans_id=@referans_id ", baglanti);
                    cmd1.Parameters.AddWithValue("@referans_id", silme);
                    baglanti.Open();
                    cmd1.ExecuteNonQuery();
                    baglanti.Close();
                    Response.Redirect("referanslar?islem=tamam&referans=silme");
                    
                }
                // Sets the status to 0. A missing referans_id becomes DBNull, and an equality test
                // against NULL matches no row, so nothing is updated.
                if (Request.QueryString["pasif"] == "tamam")
                {
                    string referans_id = Request.QueryString["referans_id"];
                    baglanti.Open();
                    SqlCommand GuncellemeKomutu1 = new SqlCommand("UPDATE referans_tablosu SET referans_durum=@referans_durum Where referans_id=@referans_id", baglanti);
                    GuncellemeKomutu1.Parameters.AddWithValue("@referans_durum", 0);
                    GuncellemeKomutu1.Parameters.Add("@referans_id", SqlDbType.VarChar).Value = (object)referans_id ?? DBNull.Value;
                    GuncellemeKomutu1.ExecuteNonQuery();
                    baglanti.Close();
                    Response.Redirect("referanslar?islem=tamam&referans=pasif");
                }
                // Mirrors the passive branch but writes 1, which the loop above shows as "Aktif".
                if (Request.QueryString["aktif"] == "tamam")
                {
                    string referans_id = Request.QueryString["referans_id"];
                    baglanti.Open();
                    SqlCommand GuncellemeKomutu2 = new SqlCommand("UPDATE referans_tablosu SET referans_durum=@referans_durum Where referans_id=@referans_id", baglanti);
                    GuncellemeKomutu2.Parameters.AddWithValue("@referans_durum", 1);
                    GuncellemeKomutu2.Parameters.Add("@referans_id", SqlDbType.VarChar).Value = (object)referans_id ?? DBNull.Value;
                    GuncellemeKomutu2.ExecuteNonQuery();
                    baglanti.Close();
                    Response.Redirect("referanslar?islem=tamam&referans=aktif");
                }
            }
            // Add route. Without referans_edit the form starts empty and only the insert button
            // applies.
            if (Request.FilePath == "/panel/referans-ekle")
            {
                Referans_Icerik.Visible = true;
                ReferansEkleDiv.Attributes.Add("class", "btn btn-outline-success  btn-sm active");
                // Edit mode. The stored values are loaded only on the first GET. On a postback,
                // the values the user typed must reach the click handler without being overwritten
                // by the database values.
                if (Request.QueryString["referans_edit"] != null)
                {
                    if (!IsPostBack)
                    {
                        // Swaps the insert button for the update button so the click goes to
                        // ReferansGuncelle_ServerClick.
                        ReferansEkle.Visible = false;
                        ReferansGuncelle.Visible = true;
                        Referans_Liste.Visible = false;
                        Referans_Icerik.Visible = true;
                        string connectionStr = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                        SqlConnection baglantı = new SqlConnection(connectionStr);
                        baglantı.Open();
                        SqlCommand secmekomutu = new SqlCommand("Select * From  referans_tablosu Where referans_id=@referans_id", baglantı);
                        secmekomutu.Parameters.Add("@referans_id", SqlDbType.VarChar).Value = Request.QueryString["referans_edit"];
                        SqlDataReader okuyucu = secmekomutu.ExecuteReader();
                        if (okuyucu.Read())
                        {


                            ReferansBaslik.Text = okuyucu["referans_baslik"].ToString();
                            ReferansIcerik.InnerText = okuyucu["referans_icerik"].ToString();
                            ReferansKonu.Text = okuyucu["referans_konusu"].ToString();
                            // The stored status is selected in the dropdown by value, so it has to
                            // equal the value of one of the dropdown's items.
                            ReferansDurum.SelectedValue = okuyucu["referans_durum"].ToString();
                            // The stored image path is shown as a CSS background. It is the same
                            // relative path that the handlers below write.
                            ReferansResimDIV.Style.Add("background-image", "url(" + okuyucu["referans_resim"].ToString() + ")");
                            okuyucu.Close();

                        }
                        baglantı.Close();
                    }
                    // When editing, the block at the end of this route also matches
                    // referans=guncellendi and runs later, so its text is the one shown.
                    if (Request.QueryString["referans"] == "guncellendi")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">İçerik Güncellendi !</div>";
                    }

                }
                if (Request.QueryString["referans"] == "eklendi")
                {
                    Uyari.Text = "<div class=\"alert alert-success text-center\">İçerik Başarıyla Eklendi!</div>";
                }
                if (Request.QueryString["referans"] == "guncellendi")
                {
                    Uyari.Text = "<div class=\"alert alert-success text-center\">İçerik Başarıyla Güncellendi!</div>";
                }
            }
        }
        

        /// <summary>
        /// Inserts a new row from the form. The image is saved only when a file was sent and
        /// guncel.ResimUzantisiGecerli accepts its name. Otherwise the stored path is "". Example:
        /// photo.PNG is saved as &lt;guid&gt;.PNG under ../img/referans/, and
        /// "../img/referans/&lt;guid&gt;.PNG" is stored. The random GUID keeps uploads from
        /// overwriting each other.
        /// </summary>
        protected void ReferansEkle_ServerClick(object sender, EventArgs e)
        {
            string rastgele = Guid.NewGuid().ToString();
            string rsmekle = "";
            if (ReferansResim.HasFile && guncel.ResimUzantisiGecerli(ReferansResim.FileName))
            {
                // MapPath resolves the relative folder against the current request path. The
                // extension is kept from the uploaded name.
                ReferansResim.SaveAs(Server.MapPath("../img/referans/") + rastgele + System.IO.Path.GetExtension(ReferansResim.FileName));
                rsmekle = "../img/referans/" + rastgele + System.IO.Path.GetExtension(ReferansResim.FileName);
            }

            string connectionString = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglanti = new SqlConnection(connectionString);
            baglanti.Open();
            SqlCommand EkleKomutu = new SqlCommand("INSERT INTO referans_tablosu (referans_baslik, referans_icerik, referans_durum , referans_resim, referans_konusu)" +
                "VALUES(@referans_baslik, @referans_icerik, @referans_durum , @referans_resim, @referans_konusu )", baglanti);
            EkleKomutu.Parameters.AddWithValue("@referans_baslik", ReferansBaslik.Text);
            EkleKomutu.Parameters.AddWithValue("@referans_icerik", ReferansIcerik.InnerText);
            // The status is stored as the dropdown's selected value, the same value that the list
            // route compares with "1".
            EkleKomutu.Parameters.AddWithValue("@referans_durum", ReferansDurum.SelectedValue);
            EkleKomutu.Parameters.AddWithValue("@referans_resim", rsmekle);
            EkleKomutu.Parameters.AddWithValue("@referans_konusu", ReferansKonu.Text);
            EkleKomutu.ExecuteNonQuery();
            baglanti.Close();
            // Redirecting after the insert means a browser refresh repeats a GET, not the insert,
            // and the flag shows the success message.
            Response.Redirect("referans-ekle?referans=eklendi");
        }

        /// <summary>
        /// Updates the row named by referans_edit. The form posts back to the same URL, so that
        /// query value is still present here.
        /// </summary>
        protected void ReferansGuncelle_ServerClick(object sender, EventArgs e)
        {
            string connectionString = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglanti = new SqlConnection(connectionString);
            string rastgele = Guid.NewGuid().ToString();
            string rsmekle = "";
            // When there is no acceptable new upload, the current image path is read back and
            // written again, so an edit without a file keeps the old image.
            if (ReferansResim.HasFile && guncel.ResimUzantisiGecerli(ReferansResim.FileName))
            {
                ReferansResim.SaveAs(Server.MapPath("../img/referans/") + rastgele + System.IO.Path.GetExtension(ReferansResim.FileName));
                rsmekle = "../img/referans/" + rastgele + System.IO.Path.GetExtension(ReferansResim.FileName);
            }
            else
            {
                baglanti.Open();
                SqlCommand ReferansResimSelectKomutu = new SqlCommand("Select * From referans_tablosu Where referans_id=@referans_id", baglanti);
                ReferansResimSelectKomutu.Parameters.Add("@referans_id", SqlDbType.VarChar).Value = Request.QueryString["referans_edit"];
                SqlDataReader Resimokuyucu = ReferansResimSelectKomutu.ExecuteReader();
                if (Resimokuyucu.Read())
                {
                    // If no row matches, the path stays "", and the update below then also matches
                    // no row.
                    rsmekle = "" + Resimokuyucu["referans_resim"].ToString();
                }
                baglanti.Close();
            }
            baglanti.Open();
            SqlCommand GuncellemeKomutu1 = new SqlCommand("UPDATE referans_tablosu " +
                                                        "SET referans_baslik=@referans_baslik, referans_icerik=@referans_icerik, referans_durum=@referans_durum , referans_resim=@referans_resim,  referans_konusu=@referans_konusu Where referans_id=@referans_id", baglanti);
            GuncellemeKomutu1.Parameters.AddWithValue("@referans_baslik", ReferansBaslik.Text);
            GuncellemeKomutu1.Parameters.AddWithValue("@referans_icerik", ReferansIcerik.InnerText );
            GuncellemeKomutu1.Parameters.AddWithValue("@referans_durum", ReferansDurum.SelectedValue);
            GuncellemeKomutu1.Parameters.AddWithValue("@referans_resim", rsmekle);
            GuncellemeKomutu1.Parameters.AddWithValue("@referans_konusu", ReferansKonu.Text);
            // A missing referans_edit becomes DBNull, and the WHERE clause then matches nothing.
            GuncellemeKomutu1.Parameters.Add("@referans_id", SqlDbType.VarChar).Value = (object)Request.QueryString["referans_edit"] ?? DBNull.Value;
            GuncellemeKomutu1.ExecuteNonQuery();
            baglanti.Close();
            // Returns to the same edit URL with the flag. The first GET there reloads the saved
            // values and shows the update message.
            Response.Redirect("referans-ekle?referans_edit=" + Request.QueryString["referans_edit"] + "&referans=guncellendi");

        }
    }
}
