/*
 * One page class serves four panel routes, and Page_Load picks the branch by comparing
 * Request.FilePath with exact paths. Two routes list rows of vldestek_tablosu or vltalep_tablosu
 * in a repeater, then query each row again by its id to set its status text and styling.
 * Query-string flags on those routes delete a row or switch its status, then redirect back with a
 * flag that the next load turns into an alert in Uyari. The two form routes prefill the fields
 * when an edit id is in the query string. The four button handlers insert or update rows from
 * those fields.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace LorveRia.panel
{
    /// <summary>
    /// Every status message, from Page_Load or from a button handler, goes through the single Uyari
    /// label, and each route only turns on the panels it needs.
    /// </summary>
    public class servis_destek : System.Web.UI.Page
    {
        /// <summary>
        /// Page_Load adds an active class to desteklist or Taleplist on the matching list route and
        /// makes the matching add link visible; nothing here turns them back off.
        /// </summary>
        protected HtmlAnchor desteklist;
        protected HtmlAnchor Destekekleme;
        protected HtmlAnchor Taleplist;
        protected HtmlAnchor Talepekleme;
        /// <summary>
        /// Uyari.Text is given ready-made HTML strings, and a Label writes its Text into the page
        /// without encoding, so the div markup renders as an alert box.
        /// </summary>
        protected Label Uyari;
        protected HtmlGenericControl DestekListesiDIV;
        protected Repeater DestekListele;
        protected HtmlGenericControl TalepListesiDIV;
        protected Repeater TalepListele;
        protected HtmlGenericControl DestekOlustur;
        /// <summary>
        /// These two fields are prefilled on the destek-olustur route when editing, and both
        /// DestekEkle_ServerClick and DestekGuncelle_ServerClick read them.
        /// </summary>
        protected TextBox DestekBasligi;
        protected HtmlTextArea DestekAciklamasi;
        protected HtmlButton DestekEkle;
        protected HtmlButton DestekGuncelle;
        protected HtmlGenericControl TalepOlustur;
        /// <summary>
        /// These fields are filled from vltalep_tablosu when talep_edit is present, and both talep
        /// handlers read them back on postback.
        /// </summary>
        protected TextBox TalepBasligi;
        protected HtmlTextArea TalepIcerigi;
        protected HtmlButton talepolusturma;
        protected HtmlButton talepguncelleme;

        /// <summary>
        /// The route checks are plain string equality, so a path that differs in case or has a
        /// trailing slash matches no branch and none of the panels are made visible. Page_Load runs
        /// before the button click events, so each handler sees whatever Page_Load left in the
        /// fields.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // This is the support list route: it binds all rows, styles each one by status, and
            // then handles the delete and status flags.
            if (Request.FilePath == "/panel/vldestek")
            {
                DestekListesiDIV.Visible = true;
                desteklist.Attributes.Add("class", "btn btn-outline-primary  btn-sm active");

                Destekekleme.Visible = true;


                // One connection built from the "baglanti" connection string is reused for the
                // list query, the per-row lookups and the action commands, and it is opened and
                // closed around each of them.
                string strcon = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                SqlConnection baglanti = new SqlConnection(strcon);
                baglanti.Open();
                // The repeater binds straight to a forward-only reader, and DataBind reads it to
                // the end before it is closed. If the query throws, the empty catch leaves the
                // repeater unbound, so Items is empty and the styling loop below does nothing.
                SqlCommand komut = new SqlCommand("SELECT * FROM vldestek_tablosu", baglanti);
                try
                {
                    SqlDataReader dr = komut.ExecuteReader();
                    DestekListele.DataSource = dr;
                    DestekListele.DataBind();
                    dr.Close();
                }
                catch
                {
                }
                finally
                {
                    baglanti.Close();
                }
                baglanti.Close();

                // Each item's DestekId label text is used to fetch the row again. A
                // vldestek_durumu of "1" shows the pasif toggle at full opacity. Any other value,
                // including "0" or null, shows "Pasif" and the aktif toggle, sets opacity to 0.5
                // and hides DestekSilme. For example, durumu 0 gives "Pasif", opacity 0.5 and no
                // delete label.
                foreach (RepeaterItem item in DestekListele.Items)
                {
                    Label aktif = ((Label)item.FindControl("aktif"));
                    Label pasif = ((Label)item.FindControl("pasif"));
                    Label DestekDurumu = ((Label)item.FindControl("DestekDurumu"));
                    Label DestekId = ((Label)item.FindControl("DestekId"));
                    HtmlControl TableKontrol = ((HtmlControl)item.FindControl("TableKontrol"));
                    Label DestekSilme = ((Label)item.FindControl("DestekSilme"));


                    // The connection is opened once per item, so n rows cost n extra queries. The
                    // reader is closed explicitly only when a row was found, and closing the
                    // connection releases it in the other case.
                    baglanti.Open();
                    SqlCommand komutGetir = new SqlCommand("Select * From  vldestek_tablosu Where vldestek=@vldestek", baglanti);
                    komutGetir.Parameters.Add("@vldestek", System.Data.SqlDbType.VarChar).Value = DestekId.Text;
                    SqlDataReader data = komutGetir.ExecuteReader();
                    if (data.Read())
                    {
                        if (data["vldestek_durumu"].ToString() == "1")
                        {
                            DestekDurumu.Text = "Aktif";
                            pasif.Visible = true;
                            TableKontrol.Style.Add("opacity", "1");
                        }
                        else
                        {
                            DestekDurumu.Text = "Pasif";
                            aktif.Visible = true;
                            TableKontrol.Style.Add("opacity", "0.5");
                            DestekSilme.Visible = false;
                        }

                        data.Close();
                    }
                    baglanti.Close();

                }

                // With islem=tamam the default "added" alert is set first, and the destek value
                // replaces it if it matches. For example, ?islem=tamam&destek=pasif ends with the
                // red "passive" alert. Without destek, the "added" text stays.
                if (Request.QueryString["islem"] == "tamam")
                {
                    Uyari.Text = "<div class=\"alert alert-success text-center\">İçerik Ekleme Başarılı!</div>";
                    if (Request.QueryString["destek"] == "aktif")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">İçerik Aktif!</div>";
                    }
                    if (Request.QueryString["destek"] == "pasif")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">İçerik Pasif!</div>";
                    }
                    if (Request.QueryString["destek"] == "silme")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">İçerik Silindi !</div>";
                    }
                }

                // The action flags are checked after the list is bound, but Response.Redirect(url)
                // ends the current response, so that rendering is dropped. The next request
                // rebinds the list with the change applied. Because silme is checked first, its
                // redirect stops the pasif and aktif checks from running.
                if (Request.QueryString["silme"] == "tamam")
                {
                    string Sildestek = Request.QueryString["destek_sil"];
                    SqlCommand komutS = new SqlCommand("DELETE FROM vldestek_tablosu WHERE vldestek=@vldestek ", baglanti);
                    komutS.Parameters.AddWithValue("@vldestek", Sildestek);
                    baglanti.Open();
                    komutS.ExecuteNonQuery();
                    baglanti.Close();
                    Response.Redirect("vldestek?islem=tamam&destek=silme");
                }

                // This branch sets vldestek_durumu to 0 for the id in destek_id, then redirects
                // with destek=pasif so the reloaded list shows the matching alert. If both pasif
                // and aktif are tamam, only this branch runs.
                if (Request.QueryString["pasif"] == "tamam")
                {
                    string destekPasif = Request.QueryString["destek_id"];
                    baglanti.Open();
                    SqlCommand komutPasif = new SqlCommand("UPDATE vldestek_tablosu SET vldestek_durumu=@vldestek_durumu Where vldestek=@vldestek", baglanti);
                    komutPasif.Parameters.AddWithValue("@vldestek_durumu", 0);
                    komutPasif.Parameters.AddWithValue("@vldestek", destekPasif);
                    komutPasif.ExecuteNonQuery();
                    baglanti.Close();
                    Response.Redirect("vldestek?islem=tamam&destek=pasif");
                }

                // This mirrors the branch above with status 1 and the destek=aktif alert; here the
                // id is also read from destek_id, not from destek_sil.
                if (Request.QueryString["aktif"] == "tamam")
                {
                    string destekAktif = Request.QueryString["destek_id"];
                    baglanti.Open();
                    SqlCommand komutAktif = new SqlCommand("UPDATE vldestek_tablosu SET vldestek_durumu=@vldestek_durumu Where vldestek=@vldestek", baglanti);
                    komutAktif.Parameters.AddWithValue("@vldestek_durumu", 1);
                    komutAktif.Parameters.AddWithValue("@vldestek", destekAktif);
                    komutAktif.ExecuteNonQuery();
                    baglanti.Close();
                    Response.Redirect("vldestek?islem=tamam&destek=aktif");
                }


            }


            // The task list route follows the same steps as the support list, but keys rows by
            // vltalep_id, reads the talep_sil and talep_id parameters, and styles each row by both
            // vltalep_yapildimi and vltalep_durumu.
            if (Request.FilePath == "/panel/vltalep")
            {
                Taleplist.Attributes.Add("class", "btn btn-outline-primary  btn-sm active");
                TalepListesiDIV.Visible = true;
                Talepekleme.Visible = true;


                string strcon = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                SqlConnection baglanti = new SqlConnection(strcon);
                baglanti.Open();
                SqlCommand komut = new SqlCommand("SELECT * FROM vltalep_tablosu", baglanti);
                try
                {
                    SqlDataReader dr = komut.ExecuteReader();
                    TalepListele.DataSource = dr;
                    TalepListele.DataBind();
                    dr.Close();
                }
                catch
                {
                }
                finally
                {
                    baglanti.Close();
                }
                baglanti.Close();

                foreach (RepeaterItem item in TalepListele.Items)
                {
                    Label aktif = ((Label)item.FindControl("aktif"));
                    Label pasif = ((Label)item.FindControl("pasif"));
                    Label TalepDurumu = ((Label)item.FindControl("TalepDurumu"));
                    Label TalepId = ((Label)item.FindControl("TalepId"));
                    Label Gorev = ((Label)item.FindControl("Gorev"));
                    HtmlControl TableKontrol = ((HtmlControl)item.FindControl("TableKontrol"));
                    Label TalepSilme = ((Label)item.FindControl("TalepSilme"));
                    Label TalepYapildimi = ((Label)item.FindControl("TalepYapildimi"));


                    baglanti.Open();
                    SqlCommand komutGetir = new SqlCommand("Select * From  vltalep_tablosu Where vltalep_id=@vltalep_id", baglanti);
                    komutGetir.Parameters.Add("@vltalep_id", System.Data.SqlDbType.VarChar).Value = TalepId.Text;
                    SqlDataReader data = komutGetir.ExecuteReader();
                    if (data.Read())
                    {
                        // The control id contains a dotless ı and must match the item template
                        // exactly. When vltalep_yapildimi is "1", the next block sets Visible on
                        // it, so it has to be found.
                        HtmlControl yapilincakontrol = ((HtmlControl)item.FindControl("yapılınca"));
                        // Style.Add replaces an earlier value for the same key, so the three
                        // checks below layer on top of each other and the last write wins. For
                        // example, yapildimi 1 with durumu 1 ends with opacity 1 plus the done
                        // background, while yapildimi 0 with durumu 0 ends with the pending
                        // background, opacity 0.5 and a hidden delete label.
                        if (data["vltalep_yapildimi"].ToString() == "1")
                        {
                            yapilincakontrol.Visible = false;
                            Gorev.Visible = true;
                            Gorev.Text = "Bu Görev yapıldı !";

                            TableKontrol.Style.Add("opacity", "0.5");
                        }
                        // Only "0" counts as not done. Every other value, including null, falls
                        // into the "Yapıldı" branch, even though the block above reacts only to
                        // "1".
                        if (data["vltalep_yapildimi"].ToString() == "0")
                        {
                            TalepYapildimi.Text = "Yapılmadı";
                            TableKontrol.Style.Add("background-color", "#f8d7da");
                        }
                        else
                        {
                            TalepYapildimi.Text = "Yapıldı";
                            TableKontrol.Style.Add("opacity", "0.5");
                            TableKontrol.Style.Add("background-color", "#d4edda");
                        }
                        // The status check runs last, so its opacity overrides the one set by the
                        // done or not-done checks.
                        if (data["vltalep_durumu"].ToString() == "1")
                        {
                            TalepDurumu.Text = "Aktif";
                            pasif.Visible = true;
                            TableKontrol.Style.Add("opacity", "1");
                        }
                        else
                        {
                            TalepDurumu.Text = "Pasif";
                            aktif.Visible = true;
                            TableKontrol.Style.Add("opacity", "0.5");
                            TalepSilme.Visible = false;
                        }
                        data.Close();
                    }
                    baglanti.Close();

                }

                // This works like the support alert logic, but the override comes from the talep
                // parameter.
                if (Request.QueryString["islem"] == "tamam")
                {
                    Uyari.Text = "<div class=\"alert alert-success text-center\">İçerik Ekleme Başarılı!</div>";
                    if (Request.QueryString["talep"] == "aktif")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">İçerik Aktif!</div>";
                    }
                    if (Request.QueryString["talep"] == "pasif")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">İçerik Pasif!</div>";
                    }
                    if (Request.QueryString["talep"] == "silme")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">İçerik Silindi !</div>";
                    }
                }

                // The row is deleted by the vltalep_id taken from talep_sil, then the page
                // redirects to the list with talep=silme. The redirect ends the response, so the
                // status branches below do not run.
                if (Request.QueryString["silme"] == "tamam")
                {
                    string Siltalep = Request.QueryString["talep_sil"];
                    SqlCommand komutS = new SqlCommand("DELETE FROM vltalep_tablosu WHERE vltalep_id=@vltalep_id ", baglanti);
                    komutS.Parameters.AddWithValue("@vltalep_id", Siltalep);
                    baglanti.Open();
                    komutS.ExecuteNonQuery();
                    baglanti.Close();
                    Response.Redirect("vltalep?islem=tamam&talep=silme");
                }

                // This sets vltalep_durumu to 0 for the id in talep_id; the aktif branch below
                // sets it to 1 with the same query.
                if (Request.QueryString["pasif"] == "tamam")
                {
                    string talepPasif = Request.QueryString["talep_id"];
                    baglanti.Open();
                    SqlCommand komutPasif = new SqlCommand("UPDATE vltalep_tablosu SET vltalep_durumu=@vltalep_durumu Where vltalep_id=@vltalep_id", baglanti);
                    komutPasif.Parameters.AddWithValue("@vltalep_durumu", 0);
                    komutPasif.Parameters.AddWithValue("@vltalep_id", talepPasif);
                    komutPasif.ExecuteNonQuery();
                    baglanti.Close();
                    Response.Redirect("vltalep?islem=tamam&talep=pasif");
                }

                if (Request.QueryString["aktif"] == "tamam")
                {
                    string talepAktif = Request.QueryString["talep_id"];
                    baglanti.Open();
                    SqlCommand komutAktif = new SqlCommand("UPDATE vltalep_tablosu SET vltalep_durumu=@vltalep_durumu Where vltalep_id=@vltalep_id", baglanti);
                    komutAktif.Parameters.AddWithValue("@vltalep_durumu", 1);
                    komutAktif.Parameters.AddWithValue("@vltalep_id", talepAktif);
                    komutAktif.ExecuteNonQuery();
                    baglanti.Close();
                    Response.Redirect("vltalep?islem=tamam&talep=aktif");
                }
            }


            // This form route always shows the support form. The destek_edit parameter switches it
            // into edit mode, and the same parameter is what DestekGuncelle_ServerClick later uses
            // as its row id.
            if (Request.FilePath == "/panel/destek-olustur")
            {
                DestekOlustur.Visible = true;
                Destekekleme.Visible = true;

                if (Request.QueryString["destek_edit"] != null)
                {

                    // The fields are filled only on the first GET. On a postback they keep the
                    // posted text, and refilling them here would overwrite the user's edits before
                    // the update handler reads them.
                    if (!IsPostBack)
                    {
                        string strcon = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                        SqlConnection baglanti = new SqlConnection(strcon);
                        baglanti.Open();

                        SqlCommand komutGetir = new SqlCommand("Select * From  vldestek_tablosu Where vldestek=@vldestek", baglanti);
                        komutGetir.Parameters.Add("@vldestek", System.Data.SqlDbType.VarChar).Value = Request.QueryString["destek_edit"];
                        SqlDataReader data = komutGetir.ExecuteReader();
                        // If no row matches the id, the fields stay empty and no message is shown.
                        if (data.Read())
                        {
                            DestekBasligi.Text = data["vldestek_baslik"].ToString();
                            DestekAciklamasi.InnerText = data["vldestek_aciklama"].ToString();
                        }
                        baglanti.Close();
                    }

                    // DestekGuncelle_ServerClick redirects here with destek=guncellendi. That
                    // request is not a postback, so the fields are reloaded from the saved row and
                    // the success alert is shown.
                    if (Request.QueryString["destek"] == "guncellendi")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">İçerik Güncellendi !</div>";
                    }
                }
            }

            // This is the task form route. It mirrors the support form, with talep_edit as the row
            // id and talep=guncellendi as the flag set after an update.
            if (Request.FilePath == "/panel/talep-olustur")
            {
                TalepOlustur.Visible = true;
                Talepekleme.Visible = true;

                if (Request.QueryString["talep_edit"] != null)
                {

                    if (!IsPostBack)
                    {
                        string strcon = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                        SqlConnection baglanti = new SqlConnection(strcon);
                        baglanti.Open();

                        SqlCommand komutGetir = new SqlCommand("Select * From  vltalep_tablosu Where vltalep_id=@vltalep_id", baglanti);
                        komutGetir.Parameters.Add("@vltalep_id", System.Data.SqlDbType.VarChar).Value = Request.QueryString["talep_edit"];
                        SqlDataReader data = komutGetir.ExecuteReader();
                        if (data.Read())
                        {
                            TalepBasligi.Text = data["vltalep_baslik"].ToString();
                            TalepIcerigi.InnerText = data["vltalep_aciklama"].ToString();
                        }
                        baglanti.Close();
                    }

                    if (Request.QueryString["talep"] == "guncellendi")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">İçerik Güncellendi !</div>";
                    }
                }
            }
        }

        /// <summary>
        /// The handler inserts a new support row as active (durumu 1). The date is stored as text
        /// in the MM.dd.yyyy pattern using server local time, and the dots are literal separators.
        /// No redirect follows, so the form keeps its text and the new row's id is not read back.
        /// </summary>
        protected void DestekEkle_ServerClick(object sender, EventArgs e)
        {
            string strcon = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglanti = new SqlConnection(strcon);
            baglanti.Open();
            SqlCommand DestekEkle = new SqlCommand("INSERT INTO vldestek_tablosu (vldestek_baslik, vldestek_aciklama, vldestek_durumu, vldestek_tarihi)" +
                                                 "VALUES(@vldestek_baslik, @vldestek_aciklama, @vldestek_durumu , @vldestek_tarihi)", baglanti);
            DestekEkle.Parameters.AddWithValue("@vldestek_baslik", DestekBasligi.Text);
            DestekEkle.Parameters.AddWithValue("@vldestek_aciklama", DestekAciklamasi.InnerText);
            DestekEkle.Parameters.AddWithValue("@vldestek_durumu", 1);
            DestekEkle.Parameters.AddWithValue("@vldestek_tarihi", DateTime.Now.ToString("MM.dd.yyyy"));
            DestekEkle.ExecuteNonQuery();
            baglanti.Close();
            Uyari.Text = "<div class=\"alert alert-success text-center\">Destek Talebiniz Başarıyla Eklendi!</div>";
        }

        /// <summary>
        /// The row id comes from destek_edit in the query string, which only exists when the form
        /// was opened through an edit link; the postback returns to the same URL, so the id is
        /// still there. The status column is left untouched, while the date is replaced with
        /// today's.
        /// </summary>
        protected void DestekGuncelle_ServerClick(object sender, EventArgs e)
        {

            string strcon = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglanti = new SqlConnection(strcon);
            baglanti.Open();
            SqlCommand DestekGuncelle2 = new SqlCommand("UPDATE vldestek_tablosu SET vldestek_baslik=@vldestek_baslik, vldestek_aciklama=@vldestek_aciklama, vldestek_tarihi=@vldestek_tarihi " +
                                                        " Where vldestek=@vldestek", baglanti);
            DestekGuncelle2.Parameters.AddWithValue("@vldestek_baslik", DestekBasligi.Text);
            DestekGuncelle2.Parameters.AddWithValue("@vldestek_aciklama", DestekAciklamasi.InnerText);
            DestekGuncelle2.Parameters.AddWithValue("@vldestek_tarihi", DateTime.Now.ToString("MM.dd.yyyy"));
            DestekGuncelle2.Parameters.AddWithValue("@vldestek", Request.QueryString["destek_edit"]);
            DestekGuncelle2.ExecuteNonQuery();
            baglanti.Close();
            // Redirecting to a GET of the same edit URL makes Page_Load reload the saved values
            // and show the "updated" alert.
            Response.Redirect("destek-olustur?destek_edit=" + Request.QueryString["destek_edit"] + "&destek=guncellendi");
        }

        /// <summary>
        /// Besides the title, text and date, this update sets vltalep_yapildimi back to 0, so an
        /// edited task shows as not done again. vltalep_durumu is left as it was.
        /// </summary>
        protected void talepguncelleme_ServerClick(object sender, EventArgs e)
        {
            string strcon = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglanti = new SqlConnection(strcon);
            baglanti.Open();
            SqlCommand talepGuncelle = new SqlCommand("UPDATE vltalep_tablosu SET vltalep_baslik=@vltalep_baslik, vltalep_aciklama=@vltalep_aciklama, vltalep_tarihi=@vltalep_tarihi, vltalep_yapildimi=@vltalep_yapildimi " +
                                                        " Where vltalep_id=@vltalep_id", baglanti);
            talepGuncelle.Parameters.AddWithValue("@vltalep_baslik", TalepBasligi.Text);
            talepGuncelle.Parameters.AddWithValue("@vltalep_aciklama", TalepIcerigi.InnerText);
            talepGuncelle.Parameters.AddWithValue("@vltalep_tarihi", DateTime.Now.ToString("MM.dd.yyyy"));
            talepGuncelle.Parameters.AddWithValue("@vltalep_yapildimi", 0);
            talepGuncelle.Parameters.AddWithValue("@vltalep_id", Request.QueryString["talep_edit"]);
            talepGuncelle.ExecuteNonQuery();
            baglanti.Close();
            Response.Redirect("talep-olustur?talep_edit=" + Request.QueryString["talep_edit"] + "&talep=guncellendi");
        }

        /// <summary>
        /// A new task is inserted as active (durumu 1) and not done (yapildimi 0), so on the task
        /// list it gets the not-done background at full opacity, and the date is stored as
        /// MM.dd.yyyy text.
        /// </summary>
        protected void talepolusturma_ServerClick(object sender, EventArgs e)
        {
            string strcon = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglanti = new SqlConnection(strcon);
            baglanti.Open();
            SqlCommand talepEkle = new SqlCommand("INSERT INTO vltalep_tablosu (vltalep_baslik, vltalep_aciklama, vltalep_durumu, vltalep_tarihi , vltalep_yapildimi)" +
                                                 "VALUES(@vltalep_baslik, @vltalep_aciklama, @vltalep_durumu, @vltalep_tarihi, @vltalep_yapildimi)", baglanti);
            talepEkle.Parameters.AddWithValue("@vltalep_baslik", TalepBasligi.Text);
            talepEkle.Parameters.AddWithValue("@vltalep_aciklama", TalepIcerigi.InnerText);
            talepEkle.Parameters.AddWithValue("@vltalep_durumu", 1);
            talepEkle.Parameters.AddWithValue("@vltalep_tarihi", DateTime.Now.ToString("MM.dd.yyyy"));
            talepEkle.Parameters.AddWithValue("@vltalep_yapildimi", 0);
            talepEkle.ExecuteNonQuery();
            baglanti.Close();
            Uyari.Text = "<div class=\"alert alert-success text-center\">Talebiniz Başarıyla Eklendi!</div>";
        }
    }
}
