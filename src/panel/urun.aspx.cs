/*
 * Code-behind for one admin page that serves several panel paths and picks its work by comparing
 * Request.FilePath: the urunler_tablosu list, six option tables (marka, grup, tur, cins, kapasite,
 * tip) whose active rows feed the form's drop-down lists, the add form, and an edit form entered
 * whenever the query holds urun_id. On a first GET, Page_Load binds Repeaters, carries out
 * query-string requests (silme, pasif, aktif, *_edit), and redirects back with islem=tamam plus a
 * result key that the next request turns into an alert in Uyari. Button handlers insert or rename
 * option entries and insert or update urunler_tablosu rows. Each branch and handler builds its own
 * SqlConnection from the baglanti connection string.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LorveRia.panel
{
    public partial class urun : System.Web.UI.Page
    {
        /// <summary>
        /// Runs on every request. The /panel/urun branch runs on postbacks too, but everything
        /// after it sits inside a !IsPostBack test, so the option pages, drop-down filling, the add
        /// form and the edit form are prepared only on a first GET; on a postback their controls
        /// keep what that GET gave them. Inside that block every `IsPostBack != true` test passes.
        /// Each query-flag action ends in Response.Redirect, which ends the request, so nothing
        /// after a redirect in this method runs.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Exact, case-sensitive comparison with the request path, so /panel/urun.aspx, a
            // trailing slash or different casing takes none of the path branches.
            if (Request.FilePath == "/panel/urun")
            {
                UrunListeDiv.Attributes.Add("class", "btn btn-outline-warning active  btn-sm mr-4 ");
                // ConnectionStrings returns null for a name it does not know, so without a
                // baglanti entry this line throws NullReferenceException; every branch and handler
                // reads the connection string the same way.
                string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                SqlConnection baglan = new SqlConnection(dbbaglan);
                baglan.Open();

                // SELECT * binds every urunler_tablosu row to UrunListesi through a live reader;
                // DataBind reads the reader to the end before it is closed, so the item templates
                // can use any column of the table.
                SqlCommand cmd = new SqlCommand("SELECT * FROM urunler_tablosu", baglan);
                // Any exception from the read or the bind is discarded. A failed query leaves
                // UrunListesi without items, so the status loop below does nothing and the page
                // renders an empty list rather than an error.
                try
                {
                    SqlDataReader dr = cmd.ExecuteReader();
                    UrunListesi.DataSource = dr;
                    UrunListesi.DataBind();
                    dr.Close();
                }
                catch
                {
                }
                finally
                {
                    baglan.Close();
                }
                // The finally block has already closed baglan on every path; SqlConnection ignores
                // Close on a closed connection, so this call changes nothing.
                baglan.Close();


                // Alert for the request that follows a redirect from the actions below:
                // islem=tamam with urun=aktif, pasif or silme picks the message. Any other urun
                // value leaves Uyari as the markup set it.
                if (Request.QueryString["islem"] == "tamam")
                {
                    if (Request.QueryString["urun"] == "aktif")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Ürün Aktif!</div>";
                    }
                    if (Request.QueryString["urun"] == "pasif")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">Ürün Pasif!</div>";
                    }

                    if (Request.QueryString["urun"] == "silme")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">Ürün Silindi!</div>";
                    }

                }

                // Delete is requested by GET: silme=tamam with urun_sil holding the row's urun_id.
                // The id travels as a string through AddWithValue and SQL Server converts it for
                // the comparison; a value it cannot convert raises an error that nothing here
                // catches. The redirect afterwards drops silme, so reloading the result page does
                // not run the delete again.
                if (Request.QueryString["silme"] == "tamam")
                {

                    string UrunId = Request.QueryString["urun_sil"];
                    SqlCommand com = new SqlCommand("DELETE FROM urunler_tablosu WHERE urun_id=@urun_id ", baglan);
                    com.Parameters.AddWithValue("@urun_id", UrunId);

                    // baglan was closed after the list query, so it is opened again here; a
                    // SqlConnection can be reopened after Close.
                    baglan.Open();
                    com.ExecuteNonQuery();

                    baglan.Close();
                    // Ending the request here skips the status loop; the redirected request
                    // rebuilds the list without the deleted row and shows its alert.
                    Response.Redirect("urun?islem=tamam&urun=silme");

                }
                // pasif=tamam with urun_id writes 0 into urun_aktif, and the aktif branch below
                // writes 1. If one URL carries several flags, the first matching branch (silme,
                // then pasif, then aktif) redirects and the rest never run.
                if (Request.QueryString["pasif"] == "tamam")
                {
                    String id = Request.QueryString["urun_id"];

                    baglan.Open();
                    SqlCommand duzenle = new SqlCommand("UPDATE urunler_tablosu SET urun_aktif=@urun_aktif Where urun_id=@urun_id", baglan);
                    duzenle.Parameters.AddWithValue("@urun_aktif", 0);
                    duzenle.Parameters.AddWithValue("@urun_id", id);
                    duzenle.ExecuteNonQuery();
                    baglan.Close();
                    Response.Redirect("urun?islem=tamam&urun=pasif");

                }
                // Only a urun_aktif whose text is exactly "1" counts as active in the status loop,
                // so this branch and the pasif branch produce the two values that loop
                // distinguishes.
                if (Request.QueryString["aktif"] == "tamam")
                {
                    String id = Request.QueryString["urun_id"];
                   
                        baglan.Open();
                        SqlCommand duzenle = new SqlCommand("UPDATE urunler_tablosu SET urun_aktif=@urun_aktif Where urun_id=@urun_id", baglan);
                        duzenle.Parameters.AddWithValue("@urun_aktif", 1);
                        duzenle.Parameters.AddWithValue("@urun_id", id);
                        duzenle.ExecuteNonQuery();
                    
                    baglan.Close();
                    Response.Redirect("urun?islem=tamam&urun=aktif");

                }


                // One query per listed row: the row's id comes from the UrunId label of its
                // template, its urun_aktif is read again, and the result sets the status text,
                // makes either the pasif or the aktif label visible, sets the row's opacity and,
                // for a passive row, hides UrunSilme. Each of the six controls must be present in
                // every item; FindControl returns null otherwise and the first property set on it
                // throws.
                foreach (RepeaterItem item in UrunListesi.Items)
                {

                    Label UrununDurumu = (Label)item.FindControl("UrunDurumu");
                    Label UrununId = (Label)item.FindControl("UrunId");
                    Label aktif = (Label)item.FindControl("aktif");
                    Label pasif = (Label)item.FindControl("pasif");
                    Label UrunSilme = (Label)item.FindControl("UrunSilme");
                    HtmlControl Urundiv = (HtmlControl)item.FindControl("TableKontrol");




                    // Each iteration opens and closes baglan around its own reader, so at most one
                    // reader is open on the connection at a time.
                    baglan.Open();
                    SqlCommand komut = new SqlCommand("Select * From  urunler_tablosu Where urun_id=@urun_id", baglan);
                    // The label text is sent as VarChar. If no row has that id, Read returns false
                    // and the item keeps the control states the template gave it.
                    komut.Parameters.Add("@urun_id", System.Data.SqlDbType.VarChar).Value = UrununId.Text;
                    SqlDataReader dr = komut.ExecuteReader();
                    if (dr.Read())
                    {
                        // The test is on text: DBNull gives an empty string and a bit column gives
                        // "True" or "False", so any value other than one reading "1" takes the
                        // passive branch.
                        if (dr["urun_aktif"].ToString() == "1")
                        {
                            UrununDurumu.Text = "Aktif";
                            pasif.Visible = true;
                            Urundiv.Style.Add("opacity", "1");
                        }
                        else
                        {
                            UrununDurumu.Text = "Pasif";
                            aktif.Visible = true;
                            // Half opacity marks passive rows; together with the hidden UrunSilme
                            // this means UrunSilme appears only on active rows.
                            Urundiv.Style.Add("opacity", "0.5");
                            UrunSilme.Visible = false;
                        }

                        dr.Close();
                    }
                    baglan.Close();
                }


            }



            //Marka İşlemleri Başlangıcı
            if (!IsPostBack)
            {
                // marka-ekle branch: lists marka_tablosu in MarkaRepet with the same status
                // styling as the list, loads MarkaAdi when marka_edit names a row, and handles
                // silme, pasif and aktif flags keyed by marka_sil or marka_id. The grup, tur,
                // cins, kapasite and tip branches below repeat this shape against their own
                // tables, status columns and redirect targets.
                if (Request.FilePath == "/panel/marka-ekle")
                {
                    MarkaEkleDiv.Attributes.Add("class", "btn btn-outline-primary btn-sm mr-1 active");
                    // Hides the list panel and shows this branch's panel; each option branch swaps
                    // panels the same way, and the urun-ekle branch does it for the add form.
                    Urun_Listesi.Visible = false;
                    Marka_Ekleme.Visible = true;
                    string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                    SqlConnection baglan = new SqlConnection(dbbaglan);


                    baglan.Open();

                    SqlCommand cmd = new SqlCommand("SELECT * FROM marka_tablosu", baglan);
                    try
                    {
                        SqlDataReader dr = cmd.ExecuteReader();
                        MarkaRepet.DataSource = dr;
                        MarkaRepet.DataBind();
                        dr.Close();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        baglan.Close();
                    }
                    baglan.Close();

                    // Same per-row pass as the list loop, here reading urun_marka_durumu by
                    // marka_id and toggling MarkaSilme instead of UrunSilme.
                    foreach (RepeaterItem item in MarkaRepet.Items)
                    {

                        Label aktif = (Label)item.FindControl("aktif");
                        Label pasif = (Label)item.FindControl("pasif");
                        Label MarkaDurumu = (Label)item.FindControl("MarkaDurumu");
                        Label MarkaId = (Label)item.FindControl("MarkaId");
                        HtmlControl Markadiv = (HtmlControl)item.FindControl("MarkaListesi");
                        Label MarkaSilme = (Label)item.FindControl("MarkaSilme");


                        baglan.Open();
                        SqlCommand komut = new SqlCommand("Select * From  marka_tablosu Where marka_id=@marka_id", baglan);
                        komut.Parameters.Add("@marka_id", System.Data.SqlDbType.VarChar).Value = MarkaId.Text;
                        SqlDataReader dr = komut.ExecuteReader();
                        if (dr.Read())
                        {
                            // As with urun_aktif, only text "1" means active; NULL or any other
                            // value is shown as passive.
                            if (dr["urun_marka_durumu"].ToString() == "1")
                            {
                                MarkaDurumu.Text = "Aktif";
                                pasif.Visible = true;
                                Markadiv.Style.Add("opacity", "1");
                            }
                            else
                            {
                                MarkaDurumu.Text = "Pasif";
                                aktif.Visible = true;
                                Markadiv.Style.Add("opacity", "0.5");
                                MarkaSilme.Visible = false;
                            }

                            dr.Close();
                        }
                        baglan.Close();
                    }

                    // marka_edit holds a marka_id. MarkaGuncelle becomes visible and MarkaAdi
                    // receives the current name, which MarkaGuncelle_ServerClick writes back under
                    // the same id after it is edited. If no row matches, the button still shows
                    // and MarkaAdi keeps whatever the markup gave it.
                    if (Request.QueryString["marka_edit"] != null && IsPostBack != true)
                    {
                        MarkaGuncelle.Visible = true;
                        baglan.Open();
                        SqlCommand komut = new SqlCommand("Select * From  marka_tablosu Where marka_id=@marka_id", baglan);
                        komut.Parameters.Add("@marka_id", System.Data.SqlDbType.VarChar).Value = Request.QueryString["marka_edit"];
                        SqlDataReader dr = komut.ExecuteReader();
                        if (dr.Read())
                        {
                            MarkaAdi.Text = dr["urun_marka_adi"].ToString();
                            dr.Close();
                        }
                        baglan.Close();
                    }

                    // The add message is written first and replaced when marka names a specific
                    // result. A redirect from MarkaEkle_ServerClick carries no marka key, so the
                    // add message stays; marka-ekle?islem=tamam&marka=pasif ends with the passive
                    // alert instead.
                    if (Request.QueryString["islem"] == "tamam")
                    {

                        Uyari.Text = "<div class=\"alert alert-success text-center\">Marka Ekleme Başarılı!</div>";
                        if (Request.QueryString["marka"] == "aktif")
                        {
                            Uyari.Text = "<div class=\"alert alert-success text-center\">Marka Aktif!</div>";
                        }
                        if (Request.QueryString["marka"] == "pasif")
                        {
                            Uyari.Text = "<div class=\"alert alert-danger text-center\">Marka Pasif!</div>";
                        }
                        if (Request.QueryString["marka"] == "silme")
                        {
                            Uyari.Text = "<div class=\"alert alert-danger text-center\">Marka Silindi !</div>";
                        }
                        if (Request.QueryString["marka"] == "guncellendi")
                        {
                            Uyari.Text = "<div class=\"alert alert-success text-center\">Marka Güncellendi !</div>";
                        }

                    }
                    // marka_sil names the marka_id to delete. urunler_tablosu rows hold their own
                    // copy of the marka code and name, which this delete leaves in place.
                    if (Request.QueryString["silme"] == "tamam")
                    {

                        string markaId = Request.QueryString["marka_sil"];
                        SqlCommand com = new SqlCommand("DELETE FROM marka_tablosu WHERE marka_id=@marka_id ", baglan);
                        com.Parameters.AddWithValue("@marka_id", markaId);

                        baglan.Open();
                        com.ExecuteNonQuery();

                        baglan.Close();
                        Response.Redirect("marka-ekle?islem=tamam&marka=silme");

                    }
                    // Setting urun_marka_durumu to 0 removes the entry from the add form's
                    // drop-down, whose query takes only rows with value 1; rows that already store
                    // its code keep it, and the edit form re-adds it through KayitliSecim.
                    if (Request.QueryString["pasif"] == "tamam")
                    {
                        String id = Request.QueryString["marka_id"];

                        baglan.Open();
                        SqlCommand duzenle = new SqlCommand("UPDATE marka_tablosu SET urun_marka_durumu=@urun_marka_durumu Where marka_id=@marka_id", baglan);
                        duzenle.Parameters.AddWithValue("@urun_marka_durumu", 0);
                        duzenle.Parameters.AddWithValue("@marka_id", id);
                        duzenle.ExecuteNonQuery();
                        baglan.Close();
                        Response.Redirect("marka-ekle?islem=tamam&marka=pasif");

                    }
                    // Sets urun_marka_durumu back to 1, which returns the entry to the drop-down
                    // on the next first GET of the form.
                    if (Request.QueryString["aktif"] == "tamam")
                    {
                        String id = Request.QueryString["marka_id"];

                        baglan.Open();
                        SqlCommand duzenle = new SqlCommand("UPDATE marka_tablosu SET urun_marka_durumu=@urun_marka_durumu Where marka_id=@marka_id", baglan);
                        duzenle.Parameters.AddWithValue("@urun_marka_durumu", 1);
                        duzenle.Parameters.AddWithValue("@marka_id", id);
                        duzenle.ExecuteNonQuery();
                        baglan.Close();
                        Response.Redirect("marka-ekle?islem=tamam&marka=aktif");

                    }
                }
                //Marka İşlemleri Bitişi



                //Grup İşlemleri Başlangıcı
                if (Request.FilePath == "/panel/grup-ekle")
                {
                    // grup-ekle branch. Unlike marka-ekle it sets the add alert before listing,
                    // and the later islem block sets it again before picking a specific result.
                    // Group names also matter as text elsewhere: VRF and Split decide which form
                    // sections are visible, and KapasiteEkle_ServerClick looks up group rows by
                    // those two names.
                    GrupEkleDiv.Attributes.Add("class", "btn btn-outline-primary btn-sm mr-1 active");
                    Urun_Listesi.Visible = false;
                    Grup_Ekleme.Visible = true;
                    string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                    SqlConnection baglan = new SqlConnection(dbbaglan);
                    if (Request.QueryString["islem"] == "tamam")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Grup Ekleme Başarılı!</div>";
                    }
                    baglan.Open();

                    SqlCommand cmd = new SqlCommand("SELECT * FROM grup_tablosu", baglan);
                    try
                    {
                        SqlDataReader dr = cmd.ExecuteReader();
                        GrupRepet.DataSource = dr;
                        GrupRepet.DataBind();
                        dr.Close();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        baglan.Close();
                    }
                    baglan.Close();

                    // Per-row status pass for grup_tablosu by grup_id, reading urun_grup_durumu
                    // and toggling GrupSilme.
                    foreach (RepeaterItem item in GrupRepet.Items)
                    {

                        Label aktif = (Label)item.FindControl("aktif");
                        Label pasif = (Label)item.FindControl("pasif");
                        Label GrupDurumu = (Label)item.FindControl("GrupDurumu");
                        Label GrupId = (Label)item.FindControl("GrupId");
                        Label GrupSilme = (Label)item.FindControl("GrupSilme");

                        HtmlControl Grupdiv = (HtmlControl)item.FindControl("GrupListesi");


                        baglan.Open();
                        SqlCommand komut = new SqlCommand("Select * From  grup_tablosu Where grup_id=@grup_id", baglan);
                        komut.Parameters.Add("@grup_id", System.Data.SqlDbType.VarChar).Value = GrupId.Text;
                        SqlDataReader dr = komut.ExecuteReader();
                        if (dr.Read())
                        {
                            if (dr["urun_grup_durumu"].ToString() == "1")
                            {
                                GrupDurumu.Text = "Aktif";
                                pasif.Visible = true;
                                Grupdiv.Style.Add("opacity", "1");
                            }
                            else
                            {
                                GrupDurumu.Text = "Pasif";
                                aktif.Visible = true;
                                Grupdiv.Style.Add("opacity", "0.5");
                                GrupSilme.Visible = false;
                            }

                            dr.Close();
                        }
                        baglan.Close();
                    }



                    // grup_edit holds a grup_id; GrupGuncelle is shown and GrupAdi filled for
                    // GrupGuncelle_ServerClick to write back.
                    if (Request.QueryString["grup_edit"] != null && IsPostBack != true)
                    {
                        GrupGuncelle.Visible = true;
                        baglan.Open();
                        SqlCommand komut = new SqlCommand("Select * From  grup_tablosu Where grup_id=@grup_id", baglan);
                        komut.Parameters.Add("@grup_id", System.Data.SqlDbType.VarChar).Value = Request.QueryString["grup_edit"];
                        SqlDataReader dr = komut.ExecuteReader();
                        if (dr.Read())
                        {
                            GrupAdi.Text = dr["urun_grup_adi"].ToString();
                            dr.Close();
                        }
                        baglan.Close();
                    }

                    // Overwrites the alert set before the listing, then lets grup=aktif, pasif,
                    // silme or guncellendi choose the final text.
                    if (Request.QueryString["islem"] == "tamam")
                    {

                        Uyari.Text = "<div class=\"alert alert-success text-center\">Grup Ekleme Başarılı!</div>";
                        if (Request.QueryString["grup"] == "aktif")
                        {
                            Uyari.Text = "<div class=\"alert alert-success text-center\">Grup Aktif!</div>";
                        }
                        if (Request.QueryString["grup"] == "pasif")
                        {
                            Uyari.Text = "<div class=\"alert alert-danger text-center\">Grup Pasif!</div>";
                        }
                        if (Request.QueryString["grup"] == "silme")
                        {
                            Uyari.Text = "<div class=\"alert alert-danger text-center\">Grup Silindi!</div>";
                        }
                        if (Request.QueryString["grup"] == "guncellendi")
                        {
                            Uyari.Text = "<div class=\"alert alert-success text-center\">Grup Güncellendi !</div>";
                        }

                    }

                    // Here pasif is tested before silme, unlike the marka branch; this matters
                    // only for a URL that carries both flags, where the first match redirects.
                    if (Request.QueryString["pasif"] == "tamam")
                    {
                        String id = Request.QueryString["grup_id"];

                        baglan.Open();
                        SqlCommand duzenle = new SqlCommand("UPDATE grup_tablosu SET urun_grup_durumu=@urun_grup_durumu Where grup_id=@grup_id", baglan);
                        duzenle.Parameters.AddWithValue("@urun_grup_durumu", 0);
                        duzenle.Parameters.AddWithValue("@grup_id", id);
                        duzenle.ExecuteNonQuery();
                        baglan.Close();
                        Response.Redirect("grup-ekle?islem=tamam&grup=pasif");

                    }

                    // grup_sil names the grup_id to delete. If the deleted row was the one named
                    // VRF or Split, KapasiteEkle_ServerClick finds no row for that name and stores
                    // its initial blank vrf_split_kod.
                    if (Request.QueryString["silme"] == "tamam")
                    {

                        string grupId = Request.QueryString["grup_sil"];
                        SqlCommand com = new SqlCommand("DELETE FROM grup_tablosu WHERE grup_id=@grup_id ", baglan);
                        com.Parameters.AddWithValue("@grup_id", grupId);

                        baglan.Open();
                        com.ExecuteNonQuery();

                        baglan.Close();
                        Response.Redirect("grup-ekle?islem=tamam&grup=silme");

                    }
                    // Writes 1 into urun_grup_durumu, returning the group to GrupList on the next
                    // first GET of the form.
                    if (Request.QueryString["aktif"] == "tamam")
                    {
                        String id = Request.QueryString["grup_id"];

                        baglan.Open();
                        SqlCommand duzenle = new SqlCommand("UPDATE grup_tablosu SET urun_grup_durumu=@urun_grup_durumu Where grup_id=@grup_id", baglan);
                        duzenle.Parameters.AddWithValue("@urun_grup_durumu", 1);
                        duzenle.Parameters.AddWithValue("@grup_id", id);
                        duzenle.ExecuteNonQuery();
                        baglan.Close();
                        Response.Redirect("grup-ekle?islem=tamam&grup=aktif");

                    }
                }
                // Grup İşlemleri Bitişi




                //Tür işlemleri Başlangıcı
                if (Request.FilePath == "/panel/tur-ekle")
                {
                    // tur-ekle branch with the same steps as grup-ekle, except that the edit
                    // lookup runs before the status loop; the two touch different controls, so the
                    // order does not change the result.
                    TurEkleDiv.Attributes.Add("class", "btn btn-outline-primary btn-sm mr-1 active");
                    Urun_Listesi.Visible = false;
                    Tur_Ekleme.Visible = true;
                    string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                    SqlConnection baglan = new SqlConnection(dbbaglan);
                    if (Request.QueryString["islem"] == "tamam")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Tür Ekleme Başarılı!</div>";
                    }
                    baglan.Open();

                    SqlCommand cmd = new SqlCommand("SELECT * FROM tur_tablosu", baglan);
                    try
                    {
                        SqlDataReader dr = cmd.ExecuteReader();
                        TurRepet.DataSource = dr;
                        TurRepet.DataBind();
                        dr.Close();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        baglan.Close();
                    }
                    baglan.Close();



                    // tur_edit holds a tur_id; TurGuncelle is shown and TurAdi filled for
                    // TurGuncelle_ServerClick.
                    if (Request.QueryString["tur_edit"] != null && IsPostBack != true)
                    {
                        TurGuncelle.Visible = true;
                        baglan.Open();
                        SqlCommand komut = new SqlCommand("Select * From  tur_tablosu Where tur_id=@tur_id", baglan);
                        komut.Parameters.Add("@tur_id", System.Data.SqlDbType.VarChar).Value = Request.QueryString["tur_edit"];
                        SqlDataReader dr = komut.ExecuteReader();
                        if (dr.Read())
                        {
                            TurAdi.Text = dr["urun_tur_adi"].ToString();
                            dr.Close();
                        }
                        baglan.Close();
                    }



                    // Per-row status pass for tur_tablosu, reading urun_tur_durumu and toggling
                    // TurSilme.
                    foreach (RepeaterItem item in TurRepet.Items)
                    {

                        Label aktif = (Label)item.FindControl("aktif");
                        Label pasif = (Label)item.FindControl("pasif");
                        Label TurDurumu = (Label)item.FindControl("TurDurumu");
                        Label TurId = (Label)item.FindControl("TurId");
                        Label TurSilme = (Label)item.FindControl("TurSilme");

                        HtmlControl Tudiv = (HtmlControl)item.FindControl("TurListesi");


                        baglan.Open();
                        SqlCommand komut = new SqlCommand("Select * From tur_tablosu Where tur_id=@tur_id", baglan);
                        komut.Parameters.Add("@tur_id", System.Data.SqlDbType.VarChar).Value = TurId.Text;
                        SqlDataReader dr = komut.ExecuteReader();
                        if (dr.Read())
                        {
                            if (dr["urun_tur_durumu"].ToString() == "1")
                            {
                                TurDurumu.Text = "Aktif";
                                pasif.Visible = true;
                                Tudiv.Style.Add("opacity", "1");
                            }
                            else
                            {
                                TurDurumu.Text = "Pasif";
                                aktif.Visible = true;
                                Tudiv.Style.Add("opacity", "0.5");
                                TurSilme.Visible = false;

                            }

                            dr.Close();
                        }
                        baglan.Close();
                    }

                    // Repeats the add message set before the listing, then lets tur=aktif, pasif,
                    // silme or guncellendi replace it.
                    if (Request.QueryString["islem"] == "tamam")
                    {

                        Uyari.Text = "<div class=\"alert alert-success text-center\">Tur Ekleme Başarılı!</div>";
                        if (Request.QueryString["tur"] == "aktif")
                        {
                            Uyari.Text = "<div class=\"alert alert-success text-center\">Tur Aktif!</div>";
                        }
                        if (Request.QueryString["tur"] == "pasif")
                        {
                            Uyari.Text = "<div class=\"alert alert-danger text-center\">Tur Pasif!</div>";
                        }
                        if (Request.QueryString["tur"] == "silme")
                        {
                            Uyari.Text = "<div class=\"alert alert-danger text-center\">Tur Silindi!</div>";
                        }
                        if (Request.QueryString["tur"] == "guncellendi")
                        {
                            Uyari.Text = "<div class=\"alert alert-success text-center\">Tür Güncellendi !</div>";
                        }

                    }
                    // tur_sil names the tur_id to delete; urunler_tablosu rows keep their copied
                    // tur code and name.
                    if (Request.QueryString["silme"] == "tamam")
                    {

                        string TurId = Request.QueryString["tur_sil"];
                        SqlCommand com = new SqlCommand("DELETE FROM tur_tablosu WHERE tur_id=@tur_id ", baglan);
                        com.Parameters.AddWithValue("@tur_id", TurId);

                        baglan.Open();
                        com.ExecuteNonQuery();

                        baglan.Close();
                        Response.Redirect("tur-ekle?islem=tamam&tur=silme");

                    }
                    // tur_id names the row; 0 removes it from SVTurList's active-only query, and
                    // the aktif branch below writes 1 to bring it back.
                    if (Request.QueryString["pasif"] == "tamam")
                    {
                        String id = Request.QueryString["tur_id"];

                        baglan.Open();
                        SqlCommand duzenle = new SqlCommand("UPDATE tur_tablosu SET urun_tur_durumu=@urun_tur_durumu Where tur_id=@tur_id", baglan);
                        duzenle.Parameters.AddWithValue("@urun_tur_durumu", 0);
                        duzenle.Parameters.AddWithValue("@tur_id", id);
                        duzenle.ExecuteNonQuery();
                        baglan.Close();
                        Response.Redirect("tur-ekle?islem=tamam&tur=pasif");

                    }
                    if (Request.QueryString["aktif"] == "tamam")
                    {
                        String id = Request.QueryString["tur_id"];

                        baglan.Open();
                        SqlCommand duzenle = new SqlCommand("UPDATE tur_tablosu SET urun_tur_durumu=@urun_tur_durumu Where tur_id=@tur_id", baglan);
                        duzenle.Parameters.AddWithValue("@urun_tur_durumu", 1);
                        duzenle.Parameters.AddWithValue("@tur_id", id);
                        duzenle.ExecuteNonQuery();
                        baglan.Close();
                        Response.Redirect("tur-ekle?islem=tamam&tur=aktif");

                    }
                }
                //Tür işlemleri Bitişi



                //Cins işlemleri Başlangıcı
                if (Request.FilePath == "/panel/cins-ekle")
                {
                    // cins-ekle branch, same shape as tur-ekle: list, edit lookup, status loop,
                    // alerts, then delete and status flags keyed by cins_sil or cins_id.
                    CinsEkleDiv.Attributes.Add("class", "btn btn-outline-primary btn-sm mr-1 active");
                    Urun_Listesi.Visible = false;
                    Cins_Ekleme.Visible = true;
                    string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                    SqlConnection baglan = new SqlConnection(dbbaglan);
                    if (Request.QueryString["islem"] == "tamam")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Cins Ekleme Başarılı!</div>";
                    }
                    baglan.Open();

                    SqlCommand cmd = new SqlCommand("SELECT * FROM cins_tablosu", baglan);
                    try
                    {
                        SqlDataReader dr = cmd.ExecuteReader();
                        CinsRepet.DataSource = dr;
                        CinsRepet.DataBind();
                        dr.Close();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        baglan.Close();
                    }
                    baglan.Close();

                    // cins_edit holds a cins_id; CinsGuncelle is shown and CinsAdi filled for
                    // CinsGuncelle_ServerClick.
                    if (Request.QueryString["cins_edit"] != null && IsPostBack != true)
                    {
                        CinsGuncelle.Visible = true;
                        baglan.Open();
                        SqlCommand komut = new SqlCommand("Select * From  cins_tablosu Where cins_id=@cins_id", baglan);
                        komut.Parameters.Add("@cins_id", System.Data.SqlDbType.VarChar).Value = Request.QueryString["cins_edit"];
                        SqlDataReader dr = komut.ExecuteReader();
                        if (dr.Read())
                        {
                            CinsAdi.Text = dr["urun_cins_adi"].ToString();
                            dr.Close();
                        }
                        baglan.Close();
                    }

                    // Per-row status pass for cins_tablosu, reading urun_cins_durumu and toggling
                    // CinsSilme.
                    foreach (RepeaterItem item in CinsRepet.Items)
                    {

                        Label aktif = (Label)item.FindControl("aktif");
                        Label pasif = (Label)item.FindControl("pasif");
                        Label CinsDurumu = (Label)item.FindControl("CinsDurumu");
                        Label CinsId = (Label)item.FindControl("CinsId");
                        Label CinsSilme = (Label)item.FindControl("CinsSilme");

                        HtmlControl Cinsdiv = (HtmlControl)item.FindControl("CinsListesi");


                        baglan.Open();
                        SqlCommand komut = new SqlCommand("Select * From cins_tablosu Where cins_id=@cins_id", baglan);
                        komut.Parameters.Add("@cins_id", System.Data.SqlDbType.VarChar).Value = CinsId.Text;
                        SqlDataReader dr = komut.ExecuteReader();
                        if (dr.Read())
                        {
                            if (dr["urun_cins_durumu"].ToString() == "1")
                            {
                                CinsDurumu.Text = "Aktif";
                                pasif.Visible = true;
                                Cinsdiv.Style.Add("opacity", "1");
                            }
                            else
                            {
                                CinsDurumu.Text = "Pasif";
                                aktif.Visible = true;
                                Cinsdiv.Style.Add("opacity", "0.5");
                                CinsSilme.Visible = false;
                            }

                            dr.Close();
                        }
                        baglan.Close();
                    }


                    // Final alert selection for this branch; cins=guncellendi comes from the
                    // redirect in CinsGuncelle_ServerClick.
                    if (Request.QueryString["islem"] == "tamam")
                    {

                        Uyari.Text = "<div class=\"alert alert-success text-center\">Cins Ekleme Başarılı!</div>";
                        if (Request.QueryString["cins"] == "aktif")
                        {
                            Uyari.Text = "<div class=\"alert alert-success text-center\">Cins Aktif!</div>";
                        }
                        if (Request.QueryString["cins"] == "pasif")
                        {
                            Uyari.Text = "<div class=\"alert alert-danger text-center\">Cins Pasif!</div>";
                        }
                        if (Request.QueryString["cins"] == "silme")
                        {
                            Uyari.Text = "<div class=\"alert alert-danger text-center\">Cins Silindi!</div>";
                        }
                        if (Request.QueryString["cins"] == "guncellendi")
                        {
                            Uyari.Text = "<div class=\"alert alert-success text-center\">Cins Güncellendi !</div>";
                        }
                    }
                    // cins_sil names the cins_id to delete; the redirect drops silme so a reload
                    // does not repeat it.
                    if (Request.QueryString["silme"] == "tamam")
                    {

                        string CinsId = Request.QueryString["cins_sil"];
                        SqlCommand com = new SqlCommand("DELETE FROM cins_tablosu WHERE cins_id=@cins_id ", baglan);
                        com.Parameters.AddWithValue("@cins_id", CinsId);

                        baglan.Open();
                        com.ExecuteNonQuery();

                        baglan.Close();
                        Response.Redirect("cins-ekle?islem=tamam&cins=silme");

                    }

                    // Status 0 removes the entry from SplitCinsListesi, whose query takes only
                    // rows with urun_cins_durumu=1.
                    if (Request.QueryString["pasif"] == "tamam")
                    {
                        String id = Request.QueryString["cins_id"];

                        baglan.Open();
                        SqlCommand duzenle = new SqlCommand("UPDATE cins_tablosu SET urun_cins_durumu=@urun_cins_durumu Where cins_id=@cins_id", baglan);
                        duzenle.Parameters.AddWithValue("@urun_cins_durumu", 0);
                        duzenle.Parameters.AddWithValue("@cins_id", id);
                        duzenle.ExecuteNonQuery();
                        baglan.Close();
                        Response.Redirect("cins-ekle?islem=tamam&cins=pasif");

                    }
                    if (Request.QueryString["aktif"] == "tamam")
                    {
                        String id = Request.QueryString["cins_id"];

                        baglan.Open();
                        SqlCommand duzenle = new SqlCommand("UPDATE cins_tablosu SET urun_cins_durumu=@urun_cins_durumu Where cins_id=@cins_id", baglan);
                        duzenle.Parameters.AddWithValue("@urun_cins_durumu", 1);
                        duzenle.Parameters.AddWithValue("@cins_id", id);
                        duzenle.ExecuteNonQuery();
                        baglan.Close();
                        Response.Redirect("cins-ekle?islem=tamam&cins=aktif");

                    }
                }
                //Cins işlemleri Bitişi




                //Kapasite işlemleri Başlangıcı
                if (Request.FilePath == "/panel/kapasite-ekle")
                {
                    // kapasite-ekle branch, same shape as cins-ekle. Rows added through
                    // KapasiteEkle_ServerClick also hold urun_kapasite_turu and vrf_split_kod,
                    // which this listing, its status toggles and the edit lookup do not read.
                    KapasiteEkleDiv.Attributes.Add("class", "btn btn-outline-primary btn-sm mr-1 active");
                    Urun_Listesi.Visible = false;
                    Kapasite_Ekleme.Visible = true;
                    string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                    SqlConnection baglan = new SqlConnection(dbbaglan);
                    if (Request.QueryString["islem"] == "tamam")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Kapasite Ekleme Başarılı!</div>";
                    }
                    baglan.Open();

                    SqlCommand cmd = new SqlCommand("SELECT * FROM kapasite_tablosu", baglan);
                    try
                    {
                        SqlDataReader dr = cmd.ExecuteReader();
                        KapasiteRepet.DataSource = dr;
                        KapasiteRepet.DataBind();
                        dr.Close();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        baglan.Close();
                    }
                    baglan.Close();

                    // kapasite_edit holds a kapasite_id; KapasiteAdi is filled with the stored
                    // name, suffix included, and KapasiteGuncelle_ServerClick saves the edited
                    // text as typed.
                    if (Request.QueryString["kapasite_edit"] != null && IsPostBack != true)
                    {
                        KapasiteGuncelle.Visible = true;
                        baglan.Open();
                        SqlCommand komut = new SqlCommand("Select * From  kapasite_tablosu Where kapasite_id=@kapasite_id", baglan);
                        komut.Parameters.Add("@kapasite_id", System.Data.SqlDbType.VarChar).Value = Request.QueryString["kapasite_edit"];
                        SqlDataReader dr = komut.ExecuteReader();
                        if (dr.Read())
                        {
                            KapasiteAdi.Text = dr["urun_kapasite_adi"].ToString();
                            dr.Close();
                        }
                        baglan.Close();
                    }

                    // Per-row status pass for kapasite_tablosu by kapasite_id, reading
                    // urun_kapasite_durumu and toggling KapasiteSilme.
                    foreach (RepeaterItem item in KapasiteRepet.Items)
                    {

                        Label aktif = (Label)item.FindControl("aktif");
                        Label pasif = (Label)item.FindControl("pasif");
                        Label KapasiteDurumu = (Label)item.FindControl("KapasiteDurumu");
                        Label KapasiteId = (Label)item.FindControl("KapasiteId");
                        HtmlControl Kapasiteiv = (HtmlControl)item.FindControl("KapasiteListesi");
                        Label KapasiteSilme = (Label)item.FindControl("KapasiteSilme");



                        baglan.Open();
                        SqlCommand komut = new SqlCommand("Select * From kapasite_tablosu Where kapasite_id=@kapasite_id", baglan);
                        komut.Parameters.Add("@kapasite_id", System.Data.SqlDbType.VarChar).Value = KapasiteId.Text;
                        SqlDataReader dr = komut.ExecuteReader();
                        if (dr.Read())
                        {
                            // The status shown here does not limit the add form, since the
                            // SVKapasiteListesi query has no status filter; a passive capacity is
                            // dimmed in this list but still selectable there.
                            if (dr["urun_kapasite_durumu"].ToString() == "1")
                            {
                                KapasiteDurumu.Text = "Aktif";
                                pasif.Visible = true;
                                Kapasiteiv.Style.Add("opacity", "1");
                            }
                            else
                            {
                                KapasiteDurumu.Text = "Pasif";
                                aktif.Visible = true;
                                Kapasiteiv.Style.Add("opacity", "0.5");
                                KapasiteSilme.Visible = false;
                            }

                            dr.Close();
                        }
                        baglan.Close();
                    }


                    if (Request.QueryString["islem"] == "tamam")
                    {

                        Uyari.Text = "<div class=\"alert alert-success text-center\">Kapasite Ekleme Başarılı!</div>";
                        if (Request.QueryString["kapasite"] == "aktif")
                        {
                            Uyari.Text = "<div class=\"alert alert-success text-center\">Kapasite Aktif!</div>";
                        }
                        if (Request.QueryString["kapasite"] == "pasif")
                        {
                            Uyari.Text = "<div class=\"alert alert-danger text-center\">Kapasite Pasif!</div>";
                        }
                        if (Request.QueryString["kapasite"] == "silme")
                        {
                            Uyari.Text = "<div class=\"alert alert-danger text-center\">Kapasite Silindi!</div>";
                        }
                        if (Request.QueryString["kapasite"] == "guncellendi")
                        {
                            Uyari.Text = "<div class=\"alert alert-success text-center\">Kapasite Güncellendi !</div>";
                        }

                    }
                    // kapasite_sil names the kapasite_id to delete; urunler_tablosu rows keep
                    // their copied capacity code and name.
                    if (Request.QueryString["silme"] == "tamam")
                    {

                        string KapasiteId = Request.QueryString["kapasite_sil"];
                        SqlCommand com = new SqlCommand("DELETE FROM kapasite_tablosu WHERE kapasite_id=@kapasite_id ", baglan);
                        com.Parameters.AddWithValue("@kapasite_id", KapasiteId);

                        baglan.Open();
                        com.ExecuteNonQuery();

                        baglan.Close();
                        Response.Redirect("kapasite-ekle?islem=tamam&kapasite=silme");

                    }
                    // Writes 0 or, in the aktif branch below, 1 into urun_kapasite_durumu; only
                    // this page's styling reads the value.
                    if (Request.QueryString["pasif"] == "tamam")
                    {
                        String id = Request.QueryString["kapasite_id"];

                        baglan.Open();
                        SqlCommand duzenle = new SqlCommand("UPDATE kapasite_tablosu SET urun_kapasite_durumu=@urun_kapasite_durumu Where kapasite_id=@kapasite_id", baglan);
                        duzenle.Parameters.AddWithValue("@urun_kapasite_durumu", 0);
                        duzenle.Parameters.AddWithValue("@kapasite_id", id);
                        duzenle.ExecuteNonQuery();
                        baglan.Close();
                        Response.Redirect("kapasite-ekle?islem=tamam&kapasite=pasif");

                    }
                    if (Request.QueryString["aktif"] == "tamam")
                    {
                        String id = Request.QueryString["kapasite_id"];

                        baglan.Open();
                        SqlCommand duzenle = new SqlCommand("UPDATE kapasite_tablosu SET urun_kapasite_durumu=@urun_kapasite_durumu Where kapasite_id=@kapasite_id", baglan);
                        duzenle.Parameters.AddWithValue("@urun_kapasite_durumu", 1);
                        duzenle.Parameters.AddWithValue("@kapasite_id", id);
                        duzenle.ExecuteNonQuery();
                        baglan.Close();
                        Response.Redirect("kapasite-ekle?islem=tamam&kapasite=aktif");

                    }
                }

                //Kapasite işlemleri Bitişi




                //Tip İşlemleri Başlangıcı


                if (Request.FilePath == "/panel/tip-ekle")
                {
                    // tip-ekle branch, same shape as cins-ekle, for tip_tablosu and
                    // SplitTipListesi.
                    TipEkleDiv.Attributes.Add("class", "btn btn-outline-primary btn-sm mr-1 active");
                    Urun_Listesi.Visible = false;
                    Tip_Ekleme.Visible = true;
                    string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                    SqlConnection baglan = new SqlConnection(dbbaglan);
                    if (Request.QueryString["islem"] == "tamam")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Tip Ekleme Başarılı!</div>";
                    }
                    baglan.Open();

                    SqlCommand cmd = new SqlCommand("SELECT * FROM tip_tablosu", baglan);
                    try
                    {
                        SqlDataReader dr = cmd.ExecuteReader();
                        TipRepet.DataSource = dr;
                        TipRepet.DataBind();
                        dr.Close();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        baglan.Close();
                    }
                    baglan.Close();

                    // tip_edit holds a tip_id; TipGuncelle is shown and TipAdi filled for
                    // TipGuncelle_ServerClick.
                    if (Request.QueryString["tip_edit"] != null && IsPostBack != true)
                    {
                        TipGuncelle.Visible = true;
                        baglan.Open();
                        SqlCommand komut = new SqlCommand("Select * From  tip_tablosu Where tip_id=@tip_id", baglan);
                        komut.Parameters.Add("@tip_id", System.Data.SqlDbType.VarChar).Value = Request.QueryString["tip_edit"];
                        SqlDataReader dr = komut.ExecuteReader();
                        if (dr.Read())
                        {
                            TipAdi.Text = dr["urun_tip_adi"].ToString();
                            dr.Close();
                        }
                        baglan.Close();
                    }

                    // Per-row status pass for tip_tablosu by tip_id, reading urun_tip_durumu and
                    // toggling TipSilme.
                    foreach (RepeaterItem item in TipRepet.Items)
                    {

                        Label aktif = (Label)item.FindControl("aktif");
                        Label pasif = (Label)item.FindControl("pasif");
                        Label TipDurumu = (Label)item.FindControl("TipDurumu");
                        Label TipId = (Label)item.FindControl("TipId");
                        Label TipSilme = (Label)item.FindControl("TipSilme");
                        HtmlControl Tipdiv = (HtmlControl)item.FindControl("TipListesi");

                        baglan.Open();
                        SqlCommand komut = new SqlCommand("Select * From tip_tablosu Where tip_id=@tip_id", baglan);
                        komut.Parameters.Add("@tip_id", System.Data.SqlDbType.VarChar).Value = TipId.Text;
                        SqlDataReader dr = komut.ExecuteReader();
                        if (dr.Read())
                        {
                            if (dr["urun_tip_durumu"].ToString() == "1")
                            {
                                TipDurumu.Text = "Aktif";
                                pasif.Visible = true;
                                Tipdiv.Style.Add("opacity", "1");
                            }
                            else
                            {
                                TipDurumu.Text = "Pasif";
                                aktif.Visible = true;
                                Tipdiv.Style.Add("opacity", "0.5");

                                TipSilme.Visible = false;

                            }

                            dr.Close();
                        }
                        baglan.Close();
                    }


                    if (Request.QueryString["islem"] == "tamam")
                    {

                        Uyari.Text = "<div class=\"alert alert-success text-center\">Tip Ekleme Başarılı!</div>";
                        if (Request.QueryString["tip"] == "aktif")
                        {
                            Uyari.Text = "<div class=\"alert alert-success text-center\">Tip Aktif!</div>";
                        }
                        if (Request.QueryString["tip"] == "pasif")
                        {
                            Uyari.Text = "<div class=\"alert alert-danger text-center\">Tip Pasif!</div>";
                        }
                        if (Request.QueryString["tip"] == "silme")
                        {
                            Uyari.Text = "<div class=\"alert alert-danger text-center\">Tip Silindi!</div>";
                        }
                        if (Request.QueryString["tip"] == "guncellendi")
                        {
                            Uyari.Text = "<div class=\"alert alert-success text-center\">Tip Güncellendi !</div>";
                        }
                    }
                    // tip_sil names the tip_id to delete; urunler_tablosu rows keep their copied
                    // tip code and name.
                    if (Request.QueryString["silme"] == "tamam")
                    {

                        string TipId = Request.QueryString["tip_sil"];
                        SqlCommand com = new SqlCommand("DELETE FROM tip_tablosu WHERE tip_id=@tip_id ", baglan);
                        com.Parameters.AddWithValue("@tip_id", TipId);

                        baglan.Open();
                        com.ExecuteNonQuery();

                        baglan.Close();
                        Response.Redirect("tip-ekle?islem=tamam&tip=silme");

                    }
                    // Status 0 removes the entry from SplitTipListesi on the next first GET of the
                    // form; the aktif branch below writes 1.
                    if (Request.QueryString["pasif"] == "tamam")
                    {
                        String id = Request.QueryString["tip_id"];

                        baglan.Open();
                        SqlCommand duzenle = new SqlCommand("UPDATE tip_tablosu SET urun_tip_durumu=@urun_tip_durumu Where tip_id=@tip_id", baglan);
                        duzenle.Parameters.AddWithValue("@urun_tip_durumu", 0);
                        duzenle.Parameters.AddWithValue("@tip_id", id);
                        duzenle.ExecuteNonQuery();
                        baglan.Close();
                        Response.Redirect("tip-ekle?islem=tamam&tip=pasif");

                    }
                    if (Request.QueryString["aktif"] == "tamam")
                    {
                        String id = Request.QueryString["tip_id"];

                        baglan.Open();
                        SqlCommand duzenle = new SqlCommand("UPDATE tip_tablosu SET urun_tip_durumu=@urun_tip_durumu Where tip_id=@tip_id", baglan);
                        duzenle.Parameters.AddWithValue("@urun_tip_durumu", 1);
                        duzenle.Parameters.AddWithValue("@tip_id", id);
                        duzenle.ExecuteNonQuery();
                        baglan.Close();
                        Response.Redirect("tip-ekle?islem=tamam&tip=aktif");

                    }
                }

                //Tip İşlemleri Bitişi


                //Ürün Ekle dropdown'larının doldurulma işlemleri Başlangıcı


                if (! IsPostBack)
                {
                    // Fills the six drop-downs of the add and edit form on every first GET,
                    // whatever the path; inside the outer !IsPostBack block this test passes
                    // whenever it is reached. Each list takes the *_kodu column as item value and
                    // the name as text, and the saved row stores both. Every list is bound in its
                    // own try, so one failed query leaves only that list empty.
                    string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                    SqlConnection baglan = new SqlConnection(dbbaglan);

                    //Marka
                    SqlCommand m_urun = new SqlCommand("Select urun_marka_kodu, urun_marka_adi from marka_tablosu Where urun_marka_durumu=1", baglan);
                    // Only rows with urun_marka_durumu=1 are listed; the edit form re-adds a
                    // stored passive choice through KayitliSecim.
                    try
                    {
                        baglan.Open();
                        SqlDataReader dr = m_urun.ExecuteReader();
                        UrunMarkasi.DataSource = dr;
                        UrunMarkasi.DataValueField = "urun_marka_kodu";
                        UrunMarkasi.DataTextField = "urun_marka_adi";
                        UrunMarkasi.DataBind();
                        dr.Close();
                    }
                    catch
                    {
                    }
                    // This Close sits after the catch, so it also runs when the query fails; if
                    // Open failed, Close on the unopened connection does nothing.
                    baglan.Close();



                    //Grup
                    SqlCommand g_urun = new SqlCommand("Select urun_grup_kodu, urun_grup_adi from grup_tablosu Where urun_grup_durumu=1", baglan);
                    // GrupList's item texts are compared with VRF and Split by
                    // GrupList_SelectedIndexChanged and the edit block, so the group names decide
                    // which sections appear.
                    try
                    {
                        baglan.Open();
                        SqlDataReader dr = g_urun.ExecuteReader();
                        GrupList.DataSource = dr;
                        GrupList.DataValueField = "urun_grup_kodu";
                        GrupList.DataTextField = "urun_grup_adi";
                        GrupList.DataBind();
                        dr.Close();
                    }
                    catch
                    {
                    }
                    baglan.Close();


                    //Tip
                    SqlCommand t_urun = new SqlCommand("Select urun_tip_kodu, urun_tip_adi from tip_tablosu Where urun_tip_durumu=1", baglan);
                    // SplitTipListesi and SplitCinsListesi are read by both save handlers even
                    // when their sections are hidden, so a hidden list still contributes its
                    // selected item.
                    try
                    {
                        baglan.Open();
                        SqlDataReader dr = t_urun.ExecuteReader();
                        SplitTipListesi.DataSource = dr;
                        SplitTipListesi.DataValueField = "urun_tip_kodu";
                        SplitTipListesi.DataTextField = "urun_tip_adi";
                        SplitTipListesi.DataBind();
                        dr.Close();
                    }
                    catch
                    {
                    }
                    baglan.Close();


                    //Tur
                    SqlCommand SVu_urun = new SqlCommand("Select urun_tur_kodu, urun_tur_adi from tur_tablosu Where urun_tur_durumu=1", baglan);
                    try
                    {
                        baglan.Open();
                        SqlDataReader dr = SVu_urun.ExecuteReader();
                        SVTurList.DataSource = dr;
                        SVTurList.DataValueField = "urun_tur_kodu";
                        SVTurList.DataTextField = "urun_tur_adi";
                        SVTurList.DataBind();
                        dr.Close();
                    }
                    catch
                    {
                    }
                    baglan.Close();



                    //Cins
                    SqlCommand c_urun = new SqlCommand("Select urun_cins_kodu, urun_cins_adi from cins_tablosu Where urun_cins_durumu=1", baglan);
                    try
                    {
                        baglan.Open();
                        SqlDataReader dr = c_urun.ExecuteReader();
                        SplitCinsListesi.DataSource = dr;
                        SplitCinsListesi.DataValueField = "urun_cins_kodu";
                        SplitCinsListesi.DataTextField = "urun_cins_adi";
                        SplitCinsListesi.DataBind();
                        dr.Close();
                    }
                    catch
                    {
                    }
                    baglan.Close();


                    //Kapasite
                    SqlCommand k_urun = new SqlCommand("Select urun_kapasite_kodu , urun_kapasite_adi from kapasite_tablosu", baglan);
                    // This query has no status filter and does not look at urun_kapasite_turu, so
                    // active and passive capacities of both HP and BTU kinds appear together.
                    try
                    {
                        baglan.Open();
                        SqlDataReader dr = k_urun.ExecuteReader();
                        SVKapasiteListesi.DataSource = dr;
                        SVKapasiteListesi.DataValueField = "urun_kapasite_kodu";
                        SVKapasiteListesi.DataTextField = "urun_kapasite_adi";
                        SVKapasiteListesi.DataBind();
                        dr.Close();
                    }
                    catch
                    {
                    }
                    baglan.Close();

                }

                //Ürün Ekle dropdown'larının doldurulma işleri Bitişi






                //Ürün Ekleme Başlangıcı


                if (Request.FilePath == "/panel/urun-ekle")
                {
                    // urun-ekle branch for the add form. SlideUp is bound to one item per
                    // slide_numbers row, and UrunEkle_ServerClick stores one slide row per SlideUp
                    // item, so slide_numbers decides how many slide uploads a new row gets.
                    UrunEkleDiv.Attributes.Add("class", "btn btn-outline-success  btn-sm mr-4 active");
                    Urun_Listesi.Visible = false;
                    Urun_Ekleme.Visible = true;
                    string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                    SqlConnection baglan = new SqlConnection(dbbaglan);

                    if (Request.QueryString["islem"] == "tamam")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Tip Ekleme Başarılı!</div>";
                    }

                    // Defaults for adding. The urun_id block runs after this one and reverses both
                    // when editing, so its setting wins.
                    SlideResim.Visible = false;
                    SlideUp.Visible = true;
                    baglan.Open();

                    SqlCommand cmd = new SqlCommand("Select * from slide_numbers", baglan);
                    try
                    {
                        SqlDataReader dr = cmd.ExecuteReader();
                        SlideUp.DataSource = dr;
                        SlideUp.DataBind();
                        dr.Close();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        baglan.Close();
                    }
                    baglan.Close();




                    // TipRepet is bound only in the tip-ekle branch, which a request to this path
                    // does not take, so this loop only does work if TipRepet already holds items.
                    // The pasif and aktif flags below act on tip_tablosu and redirect to tip-ekle,
                    // so their alerts appear on that page.
                    foreach (RepeaterItem item in TipRepet.Items)
                    {

                        Label aktif = (Label)item.FindControl("aktif");
                        Label pasif = (Label)item.FindControl("pasif");
                        Label TipDurumu = (Label)item.FindControl("TipDurumu");
                        Label TipId = (Label)item.FindControl("TipId");

                        baglan.Open();
                        SqlCommand komut = new SqlCommand("Select * From tip_tablosu Where tip_id=@tip_id", baglan);
                        komut.Parameters.Add("@tip_id", System.Data.SqlDbType.VarChar).Value = TipId.Text;
                        SqlDataReader dr = komut.ExecuteReader();
                        if (dr.Read())
                        {
                            if (dr["urun_tip_durumu"].ToString() == "1")
                            {
                                TipDurumu.Text = "Aktif";
                                pasif.Visible = true;
                            }
                            else
                            {
                                TipDurumu.Text = "Pasif";
                                aktif.Visible = true;


                            }

                            dr.Close();
                        }
                        baglan.Close();
                    }



                    if (Request.QueryString["islem"] == "tamam")
                    {

                        Uyari.Text = "<div class=\"alert alert-success text-center\">Tip Ekleme Başarılı!</div>";
                        if (Request.QueryString["tip"] == "aktif")
                        {
                            Uyari.Text = "<div class=\"alert alert-success text-center\">Tip Aktif!</div>";
                        }
                        if (Request.QueryString["tip"] == "pasif")
                        {
                            Uyari.Text = "<div class=\"alert alert-danger text-center\">Tip Pasif!</div>";
                        }
                        

                    }
                    // tip_id names the tip_tablosu row; this and the next branch write the same
                    // status values as the tip-ekle branch.
                    if (Request.QueryString["pasif"] == "tamam")
                    {
                        String id = Request.QueryString["tip_id"];

                        baglan.Open();
                        SqlCommand duzenle = new SqlCommand("UPDATE tip_tablosu SET urun_tip_durumu=@urun_tip_durumu Where tip_id=@tip_id", baglan);
                        duzenle.Parameters.AddWithValue("@urun_tip_durumu", 0);
                        duzenle.Parameters.AddWithValue("@tip_id", id);
                        duzenle.ExecuteNonQuery();
                        baglan.Close();
                        Response.Redirect("tip-ekle?islem=tamam&tip=pasif");

                    }
                    if (Request.QueryString["aktif"] == "tamam")
                    {
                        String id = Request.QueryString["tip_id"];

                        baglan.Open();
                        SqlCommand duzenle = new SqlCommand("UPDATE tip_tablosu SET urun_tip_durumu=@urun_tip_durumu Where tip_id=@tip_id", baglan);
                        duzenle.Parameters.AddWithValue("@urun_tip_durumu", 1);
                        duzenle.Parameters.AddWithValue("@tip_id", id);
                        duzenle.ExecuteNonQuery();
                        baglan.Close();
                        Response.Redirect("tip-ekle?islem=tamam&tip=aktif");

                    }
                }

                //Ürün Ekleme Bitişi






                // Ürün Güncelleme Başlangıcı



                if (Request.QueryString["urun_id"] != null)
                {
                    // Edit mode, entered on any first GET whose query has urun_id. It swaps the
                    // slide upload list for SlideResim, fills the form from the urunler_tablosu
                    // row, binds that row's slide images and handles removal of one slide image.
                    // UrunGuncelle_ServerClick reads the same urun_id on postback, since the page
                    // posts back to its own URL with the query string.
                    string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                    SqlConnection baglan = new SqlConnection(dbbaglan);

                    SlideResim.Visible = true;
                    SlideUp.Visible = false;

                    // urun=guncellendi arrives with the redirect at the end of
                    // UrunGuncelle_ServerClick.
                    if (Request.QueryString["urun"] == "guncellendi")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Ürün Güncelleme Başarılı!</div>";
                    }




                    // Set from the row and used to find its slide rows; if no row matches, the
                    // slide query inside the Read branch never runs.
                    string resim_slide_kodu ="";
                    if (IsPostBack != true)
                    {
                        // Shows UrunGuncelle and hides UrunEkle, the two buttons of the shared
                        // form.
                        UrunGuncelle.Visible = true;
                        UrunEkle.Visible = false;
                        baglan.Open();
                        SqlCommand komut = new SqlCommand("Select * From urunler_tablosu Where urun_id=@urun_id", baglan);
                        komut.Parameters.Add("@urun_id", System.Data.SqlDbType.VarChar).Value = Request.QueryString["urun_id"];
                        SqlDataReader dr = komut.ExecuteReader();
                        if (dr.Read())
                        {
                            
                            resim_slide_kodu = dr["urun_slide_kodu"].ToString();
                            UrunAdi.Text = dr["urun_adi"].ToString();

                            UrunUcreti.Text = dr["urun_fiyati"].ToString();
                            // InnerText HTML-encodes what it is given, so markup stored in these
                            // columns is shown as text inside the controls.
                            UrunKisaAciklamasi.InnerText = dr["urun_kisa_aciklamasi"].ToString();
                            UrunAciklamasi.InnerText = dr["urun_aciklamasi"].ToString();
                            UrunTablosu.InnerText = dr["urun_tablosu"].ToString();

                            // The drop-downs were filled earlier in this same request, so
                            // KayitliSecim finds the active items already present and appends only
                            // a stored choice that is missing from them.
                            KayitliSecim(UrunMarkasi, dr["urun_marka_kodu"].ToString(), dr["urun_marka_adi"].ToString());
                            KayitliSecim(SVTurList, dr["urun_tur_kodu"].ToString(), dr["urun_tur_adi"].ToString());
                            KayitliSecim(SplitTipListesi, dr["urun_tip_kodu"].ToString(), dr["urun_tip_adi"].ToString());
                            KayitliSecim(SplitCinsListesi, dr["urun_cins_kodu"].ToString(), dr["urun_cins_adi"].ToString());
                            // If UrunDurumu has items and none carries this urun_aktif text, the
                            // DropDownList throws on the assignment.
                            UrunDurumu.SelectedValue = dr["urun_aktif"].ToString();

                            // A stored brochure path longer than one character makes brslibk a
                            // visible link opening that path in a new tab; a shorter value leaves
                            // brslibk as the markup set it.
                            if (dr["urun_pdf"].ToString().Length >1)
                            {
                                brslibk.Visible = true;
                                brslibk.Attributes.Add("href", dr["urun_pdf"].ToString());
                                brslibk.Attributes.Add("target", "_blank");
                            }
                            
                            

                            KayitliSecim(GrupList, dr["urun_grup_kodu"].ToString(), dr["urun_grup_adi"].ToString());
                            KayitliSecim(SVKapasiteListesi, dr["urun_kapasite_kodu"].ToString(), dr["urun_kapasite_adi"].ToString());

                            // The stored relative path goes into a CSS url() unchanged, as
                            // UrunEkle_ServerClick and UrunGuncelle_ServerClick wrote it.
                            UrunResimPrev.Style.Add("background-image", "url(" + dr["urun_resim"].ToString() + ")");



                            // The stored group name VRF hides the tip and cins sections; any other
                            // name shows all four. GrupList_SelectedIndexChanged uses the same two
                            // names but leaves the sections alone for names other than VRF and
                            // Split.
                            if (dr["urun_grup_adi"].ToString() == "VRF")
                            {
                                SV_Tur_Liste.Visible = true;
                                SV_Kapasite_Liste.Visible = true;
                                Split_Tip_Liste.Visible = false;
                                Split_Cins_Liste.Visible = false;
                            }
                            else
                            {
                                SV_Tur_Liste.Visible = true;
                                SV_Kapasite_Liste.Visible = true;
                                Split_Tip_Liste.Visible = true;
                                Split_Cins_Liste.Visible = true;
                            }


                            // The row reader has to be closed before the slide query runs on the
                            // same open connection; unless the connection string enables MARS, a
                            // SqlConnection serves one open reader at a time.
                            dr.Close();


                            // Loads the slide rows that UrunEkle_ServerClick created under the
                            // row's urun_slide_kodu; these are the slots UrunGuncelle_ServerClick
                            // can refill.
                            SqlCommand cmd = new SqlCommand("Select * from urun_slide_resim Where urun_slide_kodu=@urun_slide_kodu", baglan);
                            cmd.Parameters.AddWithValue("@urun_slide_kodu", resim_slide_kodu);
                            try
                            {
                                SqlDataReader dr1 = cmd.ExecuteReader();
                                SlideResim.DataSource = dr1;
                                SlideResim.DataBind();
                                dr1.Close();
                            }
                            catch
                            {
                            }
                            finally
                            {
                                baglan.Close();
                            }
                            baglan.Close();



                        }
                        baglan.Close();
                    }

                    // For each slide item, the path is read again by urun_slide_id, the UrunLinkId
                    // anchor is hidden when that path is shorter than one character, and the
                    // anchor is pointed back at this page with slide and urun=silindi so a click
                    // reaches the branch below. The item template must hold both the UrunSlideId
                    // label and the UrunLinkId control.
                    foreach (RepeaterItem item in SlideResim.Items)
                    {

                        Label UrunslideId = (Label)item.FindControl("UrunSlideId");
                        HtmlControl UrunLinki = (HtmlControl)item.FindControl("UrunLinkId");


                        baglan.Open();
                        SqlCommand komut = new SqlCommand("Select * From urun_slide_resim Where urun_slide_id=@urun_slide_id", baglan);
                        komut.Parameters.Add("@urun_slide_id", System.Data.SqlDbType.VarChar).Value = UrunslideId.Text;
                        SqlDataReader dr = komut.ExecuteReader();
                        if (dr.Read())
                        {
                            if (dr["urun_slide_resim"].ToString().Length < 1)
                            {
                                UrunLinki.Visible = false;
                            }
                           
                        }
                        baglan.Close();

                        // Example: urun_id=7 and slide id 12 produce
                        // urun-ekle?urun_id=7&slide=12&urun=silindi.
                        UrunLinki.Attributes.Add("href", "urun-ekle?urun_id=" + Request.QueryString["urun_id"]+ "&slide="+ UrunslideId.Text+ "&urun=silindi");
                    }


                    // Removal keeps the urun_slide_resim row and overwrites its path with a blank
                    // value, so the number of slots per row stays fixed and
                    // UrunGuncelle_ServerClick can fill the slot again. The image file on disk
                    // stays where it is. The redirect drops urun=silindi, so reloading the result
                    // page does not repeat the update.
                    if (Request.QueryString["urun"] == "silindi")
                    {
                        string yormamalazim ="";

                        baglan.Open();
                        SqlCommand guncele = new SqlCommand("UPDATE urun_slide_resim SET urun_slide_resim=@urun_slide_resim  Where urun_slide_id=@urun_slide_id", baglan);
                        guncele.Parameters.AddWithValue("@urun_slide_resim", yormamalazim);
                        guncele.Parameters.AddWithValue("@urun_slide_id", Request.QueryString["slide"]);
                        guncele.ExecuteNonQuery();
                        baglan.Close();
                        
                        Response.Redirect("urun-ekle?urun_id=" + Request.QueryString["urun_id"] + "&silindi=tamam");
                    }


                    // Set by the redirect above, which then also passes through the slide loop
                    // again and hides the cleared slot's link.
                    if (Request.QueryString["silindi"] == "tamam")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Resim Silindi!</div>";
                    }
                }

                // Ürün Güncelleme Bitişi

            }
        }

        /// <summary>
        /// Inserts a marka_tablosu row named from MarkaAdi, active from the start, with a
        /// nine-digit code from the clock; that code, not marka_id, is the value the form's
        /// drop-down carries and the one urunler_tablosu rows store. The redirect reloads
        /// marka-ekle through a first GET, which shows the add alert and the new row.
        /// </summary>
        protected void MarkaEkle_ServerClick(object sender, EventArgs e)
        {
            string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(dbbaglan);

            // Ticks count 100-nanosecond units; dividing by 10 gives microseconds, the modulo
            // keeps the last nine digits and d9 pads with zeros. Example: Ticks 637000000012345678
            // / 10 = 63700000001234567, % 1000000000 = 1234567, formatted 001234567. The value
            // runs through 000000000 to 999999999 once every 1,000 seconds.
            string MarkaKODU = String.Format("{0:d9}", ((DateTime.Now.Ticks / 10) % 1000000000));
            baglan.Open();
            SqlCommand ekle = new SqlCommand("INSERT INTO marka_tablosu (urun_marka_adi, urun_marka_kodu, urun_marka_durumu)VALUES(@urun_marka_adi, @urun_marka_kodu, @urun_marka_durumu)", baglan);
            ekle.Parameters.AddWithValue("@urun_marka_adi", MarkaAdi.Text);
            ekle.Parameters.AddWithValue("@urun_marka_kodu", MarkaKODU);
            ekle.Parameters.AddWithValue("@urun_marka_durumu", 1);
            ekle.ExecuteNonQuery();
            baglan.Close();
            Response.Redirect("marka-ekle?islem=tamam");
        }

        /// <summary>
        /// Same as MarkaEkle_ServerClick for grup_tablosu. The name typed here is compared as text
        /// elsewhere: VRF and Split switch the form sections and are what KapasiteEkle_ServerClick
        /// looks up.
        /// </summary>
        protected void GrupEkle_ServerClick(object sender, EventArgs e)
        {
            string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(dbbaglan);

            string GrupKODU = String.Format("{0:d9}", ((DateTime.Now.Ticks / 10) % 1000000000));
            baglan.Open();
            SqlCommand ekle = new SqlCommand("INSERT INTO grup_tablosu (urun_grup_adi, urun_grup_kodu, urun_grup_durumu)VALUES(@urun_grup_adi, @urun_grup_kodu, @urun_grup_durumu)", baglan);
            ekle.Parameters.AddWithValue("@urun_grup_adi", GrupAdi.Text);
            ekle.Parameters.AddWithValue("@urun_grup_kodu", GrupKODU);
            ekle.Parameters.AddWithValue("@urun_grup_durumu", 1);
            ekle.ExecuteNonQuery();
            baglan.Close();
            Response.Redirect("grup-ekle?islem=tamam");
        }

        /// <summary>
        /// Same as MarkaEkle_ServerClick for tur_tablosu, redirecting to tur-ekle.
        /// </summary>
        protected void TurAdiEkle_ServerClick(object sender, EventArgs e)
        {
            string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(dbbaglan);

            string TurKODU = String.Format("{0:d9}", ((DateTime.Now.Ticks / 10) % 1000000000));
            baglan.Open();
            SqlCommand ekle = new SqlCommand("INSERT INTO tur_tablosu (urun_tur_adi, urun_tur_kodu, urun_tur_durumu)VALUES(@urun_tur_adi, @urun_tur_kodu, @urun_tur_durumu)", baglan);
            ekle.Parameters.AddWithValue("@urun_tur_adi", TurAdi.Text);
            ekle.Parameters.AddWithValue("@urun_tur_kodu", TurKODU);
            ekle.Parameters.AddWithValue("@urun_tur_durumu", 1);
            ekle.ExecuteNonQuery();
            baglan.Close();
            Response.Redirect("tur-ekle?islem=tamam");
        }

        /// <summary>
        /// Same as MarkaEkle_ServerClick for cins_tablosu, redirecting to cins-ekle.
        /// </summary>
        protected void CinsEkle_ServerClick(object sender, EventArgs e)
        {
            string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(dbbaglan);

            string CinsKODU = String.Format("{0:d9}", ((DateTime.Now.Ticks / 10) % 1000000000));
            baglan.Open();
            SqlCommand ekle = new SqlCommand("INSERT INTO cins_tablosu (urun_cins_adi, urun_cins_kodu, urun_cins_durumu)VALUES(@urun_cins_adi, @urun_cins_kodu, @urun_cins_durumu)", baglan);
            ekle.Parameters.AddWithValue("@urun_cins_adi", CinsAdi.Text);
            ekle.Parameters.AddWithValue("@urun_cins_kodu", CinsKODU);
            ekle.Parameters.AddWithValue("@urun_cins_durumu", 1);
            ekle.ExecuteNonQuery();
            baglan.Close();
            Response.Redirect("cins-ekle?islem=tamam");
        }




        /// <summary>
        /// Adds a capacity whose stored name gets an HP or BTU suffix from KapasiteTuru and whose
        /// vrf_split_kod copies the code of the group named VRF or Split. Value "0" is refused with
        /// an alert and no insert; "1" means HP and the VRF group; any other value means BTU and
        /// the Split group. Example: KapasiteAdi 12 with KapasiteTuru 1 is stored as "12 HP".
        /// </summary>
        protected void KapasiteEkle_ServerClick(object sender, EventArgs e)
        {
            string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(dbbaglan);

            string KapasiteKODU = String.Format("{0:d9}", ((DateTime.Now.Ticks / 10) % 1000000000));

            // Returning here skips the redirect, so the alert renders on this postback with the
            // form as it was posted.
            if(KapasiteTuru.SelectedValue == "0")
            {
                Uyari.Text = "<div class=\"alert alert-danger text-center\">Kapasite Türü Saçmediniz </div>";
                return;
            }

            string HPBTU = "";
            string VRFSPLITKOD ="";
            if (KapasiteTuru.SelectedValue == "1") {
                HPBTU = "HP";

                baglan.Open();
                SqlCommand komut = new SqlCommand("Select * From  grup_tablosu Where urun_grup_adi=@urun_grup_adi", baglan);
                komut.Parameters.Add("@urun_grup_adi", System.Data.SqlDbType.VarChar).Value = "VRF";
                SqlDataReader dr = komut.ExecuteReader();
                // Only the first row the reader returns is used, so with duplicate group names one
                // of them supplies the code; with none, VRFSPLITKOD keeps its initial value and
                // the insert still runs.
                if (dr.Read())
                {
                    VRFSPLITKOD = dr["urun_grup_kodu"].ToString();
                    dr.Close();
                }
                baglan.Close();

            }
            else {
                HPBTU = "BTU";
                baglan.Open();
                SqlCommand komut = new SqlCommand("Select * From  grup_tablosu Where urun_grup_adi=@urun_grup_adi", baglan);
                komut.Parameters.Add("@urun_grup_adi", System.Data.SqlDbType.VarChar).Value = "Split";
                SqlDataReader dr = komut.ExecuteReader();
                if (dr.Read())
                {
                    VRFSPLITKOD = dr["urun_grup_kodu"].ToString();
                    dr.Close();
                }
                baglan.Close();
            }

            baglan.Open();
            SqlCommand ekle = new SqlCommand("INSERT INTO kapasite_tablosu (urun_kapasite_adi, urun_kapasite_kodu, urun_kapasite_durumu, urun_kapasite_turu, vrf_split_kod)VALUES(@urun_kapasite_adi, @urun_kapasite_kodu, @urun_kapasite_durumu, @urun_kapasite_turu, @vrf_split_kod)", baglan);
            ekle.Parameters.AddWithValue("@urun_kapasite_adi", KapasiteAdi.Text+ " "+ HPBTU);
            ekle.Parameters.AddWithValue("@urun_kapasite_kodu", KapasiteKODU);
            ekle.Parameters.AddWithValue("@urun_kapasite_durumu", 1);
            // The raw KapasiteTuru value is stored next to the suffixed name, so both the kind and
            // the label survive.
            ekle.Parameters.AddWithValue("@urun_kapasite_turu", KapasiteTuru.SelectedValue);
            ekle.Parameters.AddWithValue("@vrf_split_kod", VRFSPLITKOD);
            ekle.ExecuteNonQuery();
            baglan.Close();
            Response.Redirect("kapasite-ekle?islem=tamam");
        }

        /// <summary>
        /// Same as MarkaEkle_ServerClick for tip_tablosu, redirecting to tip-ekle.
        /// </summary>
        protected void TipEkle_ServerClick(object sender, EventArgs e)
        {
            string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(dbbaglan);

            string TipKODU = String.Format("{0:d9}", ((DateTime.Now.Ticks / 10) % 1000000000));
            baglan.Open();
            SqlCommand ekle = new SqlCommand("INSERT INTO tip_tablosu (urun_tip_adi, urun_tip_kodu, urun_tip_durumu)VALUES(@urun_tip_adi, @urun_tip_kodu, @urun_tip_durumu)", baglan);
            ekle.Parameters.AddWithValue("@urun_tip_adi", TipAdi.Text);
            ekle.Parameters.AddWithValue("@urun_tip_kodu", TipKODU);
            ekle.Parameters.AddWithValue("@urun_tip_durumu", 1);
            ekle.ExecuteNonQuery();
            baglan.Close();
            Response.Redirect("tip-ekle?islem=tamam");
        }






        /// <summary>
        /// Shows or hides the form sections for the chosen group name. Hidden sections still hold
        /// their selection, and both save handlers read SplitTipListesi and SplitCinsListesi
        /// regardless of visibility.
        /// </summary>
        protected void GrupList_SelectedIndexChanged(object sender, EventArgs e)
        
            {
            // SelectedItem is null when GrupList has no items, and reading its Text then throws.
            if (GrupList.SelectedItem.Text == "VRF")
            {
                SV_Tur_Liste.Visible = true;
                SV_Kapasite_Liste.Visible = true;
                Split_Tip_Liste.Visible = false;
                Split_Cins_Liste.Visible = false;
                }
                else if (GrupList.SelectedItem.Text == "Split")
            {
                SV_Tur_Liste.Visible = true;
                SV_Kapasite_Liste.Visible = true;
                Split_Tip_Liste.Visible = true;
                Split_Cins_Liste.Visible = true;
            }
           
        }


        /// <summary>
        /// Saves an uploaded main image and brochure under GUID file names, adds one
        /// urun_slide_resim row per SlideUp item, then inserts the urunler_tablosu row with the
        /// form fields and both the code and text of each drop-down choice. resim_kodu, written
        /// into the slide rows and the new row's urun_slide_kodu, is the only link between them.
        /// This handler ends with an alert on the postback instead of a redirect.
        /// </summary>
        protected void UrunEkle_ServerClick(object sender, EventArgs e)
        {
            
            string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(dbbaglan);
            // Generated once per click, so all slide rows and the main row share one value.
            string resim_kodu = String.Format("{0:d9}", ((DateTime.Now.Ticks / 10) % 1000000000));


            Guid g = Guid.NewGuid();
            string Urunresmi = "";




            // A file is kept only when one was sent and its name maps to an image MIME type;
            // otherwise the row gets a blank urun_resim. The saved name keeps the sent extension:
            // foto.JPG becomes a new GUID plus .JPG in the folder ../img/urunler/ resolves to from
            // the current request's path.
            if (UrunResmi.HasFile && ResimDosyasi(UrunResmi.FileName))
            {
                UrunResmi.SaveAs(Server.MapPath("../img/urunler/") + g + Path.GetExtension(UrunResmi.FileName));

                // The stored value is the relative URL, which the edit form later places in
                // UrunResimPrev's background-image.
                Urunresmi = "../img/urunler/" + g + Path.GetExtension(UrunResmi.FileName);
            }




            // Every SlideUp item produces a row, filled or not, so the edit form later shows one
            // slot per item. Example: three slide_numbers rows with an upload only in the second
            // give three rows under resim_kodu, of which only the second holds a path.
            foreach (RepeaterItem item in SlideUp.Items)
            {


                
                // Each SlideUp item must contain a FileUpload with id SlideResimYukle; otherwise
                // the cast yields null and HasFile throws.
                FileUpload UrunResimYukleme = (FileUpload)item.FindControl("SlideResimYukle");
              

                Guid guid = Guid.NewGuid();
                string urunSlideResim = "";




                if (UrunResimYukleme.HasFile && ResimDosyasi(UrunResimYukleme.FileName))
                {
                    UrunResimYukleme.SaveAs(Server.MapPath("../img/urunslideresim/") + guid + Path.GetExtension(UrunResimYukleme.FileName));

                    urunSlideResim = "../img/urunslideresim/" + guid + Path.GetExtension(UrunResimYukleme.FileName);



                    baglan.Open();
                    SqlCommand ekle2 = new SqlCommand("INSERT INTO urun_slide_resim (urun_slide_resim ,urun_slide_kodu)VALUES(@urun_slide_resim , @urun_slide_kodu)", baglan);
                    ekle2.Parameters.AddWithValue("@urun_slide_resim", urunSlideResim);
                    ekle2.Parameters.AddWithValue("@urun_slide_kodu", resim_kodu);
                    ekle2.ExecuteNonQuery();
                    baglan.Close();
                }
                else
                {
                    // An empty slot still gets a row with a blank path, keeping the slot count;
                    // the edit page hides the removal link for such rows and lets
                    // UrunGuncelle_ServerClick fill them.
                    string yormayalim = "";

                    baglan.Open();
                    SqlCommand ekle2 = new SqlCommand("INSERT INTO urun_slide_resim (urun_slide_resim ,urun_slide_kodu)VALUES(@urun_slide_resim , @urun_slide_kodu)", baglan);
                    ekle2.Parameters.AddWithValue("@urun_slide_resim", yormayalim);
                    ekle2.Parameters.AddWithValue("@urun_slide_kodu", resim_kodu);
                    ekle2.ExecuteNonQuery();
                    baglan.Close();
                  
                }






            }

            //Pdf
            Guid id = Guid.NewGuid();
            string UrunN_Pdf = "";




            // The brochure is kept only when its name maps to application/pdf; otherwise urun_pdf
            // is stored blank and the edit page, which needs a path longer than one character,
            // shows no brochure link.
            if (brosur.HasFile && PdfDosyasi(brosur.FileName))
            {
                brosur.SaveAs(Server.MapPath("../img/brosur/") + id + Path.GetExtension(brosur.FileName));

                UrunN_Pdf = "../img/brosur/" + id + Path.GetExtension(brosur.FileName);
            }




            // Each choice is stored as code (Value) and name (Text), so later renames in the
            // option tables leave this row with the old name. Every drop-down needs a selected
            // item: SelectedItem is null on an empty list and reading its Text throws before the
            // insert runs.
            baglan.Open();
            SqlCommand ekle = new SqlCommand("INSERT INTO urunler_tablosu (urun_resim, urun_slide_kodu, urun_fiyati, urun_adi , urun_kisa_aciklamasi , urun_aciklamasi , urun_tablosu , urun_pdf , urun_marka_adi , urun_marka_kodu , urun_grup_adi , urun_grup_kodu , urun_tur_adi , urun_tur_kodu , urun_tip_adi , urun_tip_kodu , urun_cins_adi , urun_cins_kodu , urun_kapasite_adi , urun_kapasite_kodu , urun_aktif)VALUES(@urun_resim, @urun_slide_kodu, @urun_fiyati, @urun_adi , @urun_kisa_aciklamasi , @urun_aciklamasi , @urun_tablosu , @urun_pdf , @urun_marka_adi , @urun_marka_kodu , @urun_grup_adi , @urun_grup_kodu , @urun_tur_adi , @urun_tur_kodu , @urun_tip_adi , @urun_tip_kodu , @urun_cins_adi , @urun_cins_kodu , @urun_kapasite_adi , @urun_kapasite_kodu , @urun_aktif)", baglan);
            ekle.Parameters.AddWithValue("@urun_resim", Urunresmi);
            ekle.Parameters.AddWithValue("@urun_slide_kodu", resim_kodu);
            ekle.Parameters.AddWithValue("@urun_fiyati", UrunUcreti.Text);
            ekle.Parameters.AddWithValue("@urun_adi", UrunAdi.Text);
            ekle.Parameters.AddWithValue("@urun_kisa_aciklamasi", UrunKisaAciklamasi.InnerText);
            ekle.Parameters.AddWithValue("@urun_aciklamasi", UrunAciklamasi.InnerText);
            ekle.Parameters.AddWithValue("@urun_tablosu", UrunTablosu.InnerText);
            ekle.Parameters.AddWithValue("@urun_pdf", UrunN_Pdf);
            ekle.Parameters.AddWithValue("@urun_marka_adi", UrunMarkasi.SelectedItem.Text);
            ekle.Parameters.AddWithValue("@urun_marka_kodu", UrunMarkasi.SelectedItem.Value);
            ekle.Parameters.AddWithValue("@urun_grup_adi", GrupList.SelectedItem.Text);
            ekle.Parameters.AddWithValue("@urun_grup_kodu", GrupList.SelectedItem.Value);
            ekle.Parameters.AddWithValue("@urun_tur_adi", SVTurList.SelectedItem.Text);
            ekle.Parameters.AddWithValue("@urun_tur_kodu", SVTurList.SelectedItem.Value);
            ekle.Parameters.AddWithValue("@urun_tip_adi", SplitTipListesi.SelectedItem.Text);
            ekle.Parameters.AddWithValue("@urun_tip_kodu", SplitTipListesi.SelectedItem.Value);
            ekle.Parameters.AddWithValue("@urun_cins_adi", SplitCinsListesi.SelectedItem.Text);
            ekle.Parameters.AddWithValue("@urun_cins_kodu", SplitCinsListesi.SelectedItem.Value);
            ekle.Parameters.AddWithValue("@urun_kapasite_adi", SVKapasiteListesi.SelectedItem.Text);
            ekle.Parameters.AddWithValue("@urun_kapasite_kodu", SVKapasiteListesi.SelectedItem.Value);
            // This value becomes urun_aktif; the list page treats only a value reading "1" as
            // active.
            ekle.Parameters.AddWithValue("@urun_aktif", UrunDurumu.SelectedItem.Value);
            ekle.ExecuteNonQuery();
            baglan.Close();

            // The form keeps the posted values, so clicking again inserts another row with a fresh
            // resim_kodu and new slide rows.
            Uyari.Text = "<div class=\"alert alert-success text-center\">Ürün Başarıyla Eklendi!</div>";
        }


        /// <summary>
        /// Renames the marka_tablosu row named by marka_edit, which the postback still carries in
        /// the page URL. If the URL has none, the parameter value is null, SqlClient sends it as
        /// not supplied and the command fails. Only the name changes; the code and the names copied
        /// into urunler_tablosu rows stay as they are.
        /// </summary>
        protected void MarkaGuncelle_ServerClick(object sender, EventArgs e)
        {
            string g_id = Request.QueryString["marka_edit"];
            string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(dbbaglan);
            baglan.Open();
            SqlCommand ekle = new SqlCommand("UPDATE marka_tablosu SET urun_marka_adi=@urun_marka_adi Where marka_id=@marka_id", baglan);
            ekle.Parameters.AddWithValue("@urun_marka_adi", MarkaAdi.Text);
            ekle.Parameters.AddWithValue("@marka_id", g_id);
            ekle.ExecuteNonQuery();
            baglan.Close();
            Response.Redirect("marka-ekle?islem=tamam&marka=guncellendi");
        }

        /// <summary>
        /// Same as MarkaGuncelle_ServerClick for grup_tablosu by grup_edit. Renaming the VRF or
        /// Split group changes which sections the form shows and which row KapasiteEkle_ServerClick
        /// finds.
        /// </summary>
        protected void GrupGuncelle_ServerClick(object sender, EventArgs e)
        {
            string g_id = Request.QueryString["grup_edit"];
            string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(dbbaglan);
            baglan.Open();
            SqlCommand ekle = new SqlCommand("UPDATE grup_tablosu SET urun_grup_adi=@urun_grup_adi Where grup_id=@grup_id", baglan);
            ekle.Parameters.AddWithValue("@urun_grup_adi", GrupAdi.Text);
            ekle.Parameters.AddWithValue("@grup_id", g_id);
            ekle.ExecuteNonQuery();
            baglan.Close();
            Response.Redirect("grup-ekle?islem=tamam&grup=guncellendi");
        }

        /// <summary>
        /// Same as MarkaGuncelle_ServerClick for tur_tablosu by tur_edit, redirecting with
        /// tur=guncellendi.
        /// </summary>
        protected void TurGuncelle_ServerClick(object sender, EventArgs e)
        {
            string g_id = Request.QueryString["tur_edit"];
            string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(dbbaglan);
            baglan.Open();
            SqlCommand ekle = new SqlCommand("UPDATE tur_tablosu SET urun_tur_adi=@urun_tur_adi Where tur_id=@tur_id", baglan);
            ekle.Parameters.AddWithValue("@urun_tur_adi", TurAdi.Text);
            ekle.Parameters.AddWithValue("@tur_id", g_id);
            ekle.ExecuteNonQuery();
            baglan.Close();
            Response.Redirect("tur-ekle?islem=tamam&tur=guncellendi");
        }

        /// <summary>
        /// Same as MarkaGuncelle_ServerClick for cins_tablosu by cins_edit, redirecting with
        /// cins=guncellendi.
        /// </summary>
        protected void CinsGuncelle_ServerClick(object sender, EventArgs e)
        {
            string g_id = Request.QueryString["cins_edit"];
            string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(dbbaglan);
            baglan.Open();
            SqlCommand ekle = new SqlCommand("UPDATE cins_tablosu SET urun_cins_adi=@urun_cins_adi Where cins_id=@cins_id", baglan);
            ekle.Parameters.AddWithValue("@urun_cins_adi", CinsAdi.Text);
            ekle.Parameters.AddWithValue("@cins_id", g_id);
            ekle.ExecuteNonQuery();
            baglan.Close();
            Response.Redirect("cins-ekle?islem=tamam&cins=guncellendi");
        }



        /// <summary>
        /// The new name is saved exactly as typed, without the HP or BTU suffix
        /// KapasiteEkle_ServerClick appends; urun_kapasite_turu and vrf_split_kod keep their
        /// values.
        /// </summary>
        protected void KapasiteGuncelle_ServerClick(object sender, EventArgs e)
        {
            string g_id = Request.QueryString["kapasite_edit"];
            string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(dbbaglan);
            baglan.Open();
            SqlCommand ekle = new SqlCommand("UPDATE kapasite_tablosu SET urun_kapasite_adi=@urun_kapasite_adi Where kapasite_id=@kapasite_id", baglan);
            ekle.Parameters.AddWithValue("@urun_kapasite_adi", KapasiteAdi.Text);
            ekle.Parameters.AddWithValue("@kapasite_id", g_id);
            ekle.ExecuteNonQuery();
            baglan.Close();
            Response.Redirect("kapasite-ekle?islem=tamam&kapasite=guncellendi");
        }

        /// <summary>
        /// Same as MarkaGuncelle_ServerClick for tip_tablosu by tip_edit, redirecting with
        /// tip=guncellendi.
        /// </summary>
        protected void TipGuncelle_ServerClick(object sender, EventArgs e)
        {
            string g_id = Request.QueryString["tip_edit"];
            string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(dbbaglan);
            baglan.Open();
            SqlCommand ekle = new SqlCommand("UPDATE tip_tablosu SET urun_tip_adi=@urun_tip_adi Where tip_id=@tip_id", baglan);
            ekle.Parameters.AddWithValue("@urun_tip_adi", TipAdi.Text);
            ekle.Parameters.AddWithValue("@tip_id", g_id);
            ekle.ExecuteNonQuery();
            baglan.Close();
            Response.Redirect("tip-ekle?islem=tamam&tip=guncellendi");
        }



        /// <summary>
        /// Updates the row named by urun_id. The main image and brochure change only when an
        /// acceptable new file arrives; otherwise their current paths are read back, because the
        /// UPDATE sets both columns every time. Each SlideResim item is handled the same way
        /// against its own urun_slide_resim row. urun_slide_kodu is not in the UPDATE, so the link
        /// to the slide rows stays fixed.
        /// </summary>
        protected void UrunGuncelle_ServerClick(object sender, EventArgs e)
        {


            string g_id = Request.QueryString["urun_id"];
            string dbbaglan = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(dbbaglan);


       





            Guid g = Guid.NewGuid();
            string Urunresmi = "";



            // Falls back to the stored path. If no row has this id, Urunresmi stays blank and the
            // UPDATE below matches no row.
            if (UrunResmi.HasFile && ResimDosyasi(UrunResmi.FileName))
            {
                UrunResmi.SaveAs(Server.MapPath("../img/urunler/") + g + Path.GetExtension(UrunResmi.FileName));

                Urunresmi = "../img/urunler/" + g + Path.GetExtension(UrunResmi.FileName);
            }
            else
            {
                baglan.Open();
                SqlCommand komut = new SqlCommand("Select * From urunler_tablosu Where urun_id=@urun_id", baglan);
                komut.Parameters.Add("@urun_id", System.Data.SqlDbType.VarChar).Value = g_id;
                SqlDataReader dr = komut.ExecuteReader();
                if (dr.Read())
                {

                    Urunresmi = dr["urun_resim"].ToString();

                }
                baglan.Close();
            }





            Guid id = Guid.NewGuid();
            string UrunN_Pdf = "";



            // Same rule as the image: a new PDF replaces the path, anything else keeps the stored
            // one.
            if (brosur.HasFile && PdfDosyasi(brosur.FileName))
            {
                brosur.SaveAs(Server.MapPath("../img/brosur/") + id + Path.GetExtension(brosur.FileName));

                UrunN_Pdf = "../img/brosur/" + id + Path.GetExtension(brosur.FileName);
            }
            else
            {
                baglan.Open();
                SqlCommand komut = new SqlCommand("Select * From urunler_tablosu Where urun_id=@urun_id", baglan);
                komut.Parameters.Add("@urun_id", System.Data.SqlDbType.VarChar).Value = g_id;
                SqlDataReader dr = komut.ExecuteReader();
                if (dr.Read())
                {

                    UrunN_Pdf = dr["urun_pdf"].ToString();

                }
                baglan.Close();
            }





            // Page_Load binds SlideResim only on a first GET, so this loop works over the items
            // the Repeater holds on the postback. Each item supplies its urun_slide_id through the
            // UrunSlideId label and its upload through a FileUpload with id UrunResimGuncelle.
            foreach (RepeaterItem item in SlideResim.Items)
            {

                FileUpload UrunResimYukleme = (FileUpload)item.FindControl("UrunResimGuncelle");
                Label UrunslideId = (Label)item.FindControl("UrunSlideId");


                Guid guid = Guid.NewGuid();
                string urunSlideResim = "";

                // A new image replaces the slot's path; the previous file stays on disk.
                if (UrunResimYukleme.HasFile && ResimDosyasi(UrunResimYukleme.FileName))
                {
                    UrunResimYukleme.SaveAs(Server.MapPath("../img/urunslideresim/") + guid + Path.GetExtension(UrunResimYukleme.FileName));

                    urunSlideResim = "../img/urunslideresim/" + guid + Path.GetExtension(UrunResimYukleme.FileName);

                    baglan.Open();
                    SqlCommand ekle2 = new SqlCommand("UPDATE urun_slide_resim SET urun_slide_resim=@urun_slide_resim  Where urun_slide_id=@urun_slide_id", baglan);
                    ekle2.Parameters.AddWithValue("@urun_slide_resim", urunSlideResim);
                    ekle2.Parameters.AddWithValue("@urun_slide_id", UrunslideId.Text);
                    ekle2.ExecuteNonQuery();
                    baglan.Close();
                }
                else
                {
                    // Without a new image the current path is read and written back unchanged, so
                    // the slot stays as it was, filled or blank.
                    string slideresimal = "";

                    baglan.Open();
                    SqlCommand komut = new SqlCommand("Select * From urun_slide_resim Where urun_slide_id=@urun_slide_id", baglan);
                    komut.Parameters.Add("@urun_slide_id", System.Data.SqlDbType.VarChar).Value = UrunslideId.Text;
                    SqlDataReader dr = komut.ExecuteReader();
                    if (dr.Read())
                    {

                        slideresimal = dr["urun_slide_resim"].ToString();

                    }
                    baglan.Close();

                    baglan.Open();
                    SqlCommand ekle2 = new SqlCommand("UPDATE urun_slide_resim SET urun_slide_resim=@urun_slide_resim  Where urun_slide_id=@urun_slide_id", baglan);
                    ekle2.Parameters.AddWithValue("@urun_slide_resim", slideresimal);
                    ekle2.Parameters.AddWithValue("@urun_slide_id", UrunslideId.Text);
                    ekle2.ExecuteNonQuery();
                    baglan.Close();
                }
            }

       
            // baglan is already closed after the loop; Close on a closed connection does nothing.
            baglan.Close();



            baglan.Open();
            // Sets every editable column from the form, including code and text of each drop-down
            // choice; as in UrunEkle_ServerClick, each list needs a selected item or reading
            // SelectedItem.Text throws.
            SqlCommand ekle = new SqlCommand("UPDATE urunler_tablosu SET urun_adi=@urun_adi ,  urun_fiyati=@urun_fiyati , urun_pdf=@urun_pdf, urun_kisa_aciklamasi=@urun_kisa_aciklamasi , urun_aciklamasi=@urun_aciklamasi , urun_tablosu=@urun_tablosu , urun_marka_adi=@urun_marka_adi , urun_marka_kodu=@urun_marka_kodu , urun_grup_adi=@urun_grup_adi , urun_grup_kodu=@urun_grup_kodu ,   urun_tur_adi=@urun_tur_adi ,  urun_tur_kodu=@urun_tur_kodu ,  urun_tip_adi=@urun_tip_adi , urun_tip_kodu=@urun_tip_kodu ,urun_cins_adi=@urun_cins_adi , urun_cins_kodu=@urun_cins_kodu ,  urun_kapasite_adi=@urun_kapasite_adi ,  urun_kapasite_kodu=@urun_kapasite_kodu ,  urun_aktif=@urun_aktif, urun_resim=@urun_resim    Where urun_id=@urun_id", baglan);
            ekle.Parameters.AddWithValue("@urun_adi", UrunAdi.Text);
            ekle.Parameters.AddWithValue("@urun_fiyati", UrunUcreti.Text);
            ekle.Parameters.AddWithValue("@urun_kisa_aciklamasi", UrunKisaAciklamasi.InnerText);
            ekle.Parameters.AddWithValue("@urun_aciklamasi", UrunAciklamasi.InnerText);
            ekle.Parameters.AddWithValue("@urun_tablosu", UrunTablosu.InnerText);
            ekle.Parameters.AddWithValue("@urun_marka_adi", UrunMarkasi.SelectedItem.Text);
            ekle.Parameters.AddWithValue("@urun_marka_kodu", UrunMarkasi.SelectedItem.Value);
            ekle.Parameters.AddWithValue("@urun_pdf", UrunN_Pdf);
            ekle.Parameters.AddWithValue("@urun_grup_adi", GrupList.SelectedItem.Text);
            ekle.Parameters.AddWithValue("@urun_grup_kodu", GrupList.SelectedItem.Value);
            ekle.Parameters.AddWithValue("@urun_tur_adi", SVTurList.SelectedItem.Text);
            ekle.Parameters.AddWithValue("@urun_tur_kodu", SVTurList.SelectedItem.Value);
            ekle.Parameters.AddWithValue("@urun_tip_adi", SplitTipListesi.SelectedItem.Text);
            ekle.Parameters.AddWithValue("@urun_tip_kodu", SplitTipListesi.SelectedItem.Value);
            ekle.Parameters.AddWithValue("@urun_cins_adi", SplitCinsListesi.SelectedItem.Text);
            ekle.Parameters.AddWithValue("@urun_cins_kodu", SplitCinsListesi.SelectedItem.Value);
            ekle.Parameters.AddWithValue("@urun_kapasite_adi", SVKapasiteListesi.SelectedItem.Text);
            ekle.Parameters.AddWithValue("@urun_kapasite_kodu", SVKapasiteListesi.SelectedItem.Value);
            ekle.Parameters.AddWithValue("@urun_aktif", UrunDurumu.SelectedValue);
            ekle.Parameters.AddWithValue("@urun_resim", Urunresmi);
            ekle.Parameters.AddWithValue("@urun_id", g_id);
            ekle.ExecuteNonQuery();
            baglan.Close();
           
            // The redirect reloads the edit form through a first GET, which reads the row again
            // and shows the update alert.
            Response.Redirect("urun-ekle?urun_id=" + g_id + "&urun=guncellendi");
        }

        /// <summary>
        /// Decides from the file name's extension alone through the MIME mapping table; the file's
        /// bytes are not read. Example: photo.PNG maps to image/png and passes, notes.txt maps to
        /// text/plain and fails, and an unknown extension maps to application/octet-stream and
        /// fails.
        /// </summary>
        private static bool ResimDosyasi(string dosyaAdi)
        {
            return MimeMapping.GetMimeMapping(dosyaAdi).StartsWith("image/", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Accepts a name whose extension maps to application/pdf, compared without regard to case:
        /// brochure.PDF passes, brochure.doc does not.
        /// </summary>
        private static bool PdfDosyasi(string dosyaAdi)
        {
            return string.Equals(MimeMapping.GetMimeMapping(dosyaAdi), "application/pdf", StringComparison.OrdinalIgnoreCase);
        }

        // Selects the product's stored choice; one set passive since then is missing from the active-only
        // list, so it is added, else the edit would save another choice in its place.
        private static void KayitliSecim(DropDownList liste, string kod, string ad)
        {
            // An empty code is never added, so that case needs an existing item with an empty
            // value. Example: the active list holds 100 and 200, the stored kod is 300 with name
            // X, so X is appended under 300 and then selected.
            if (kod != "" && liste.Items.FindByValue(kod) == null)
            {
                liste.Items.Add(new ListItem(ad, kod));
            }
            // Assigning a value that no item carries makes the DropDownList throw; for any
            // non-empty kod the Add above ensures a match.
            liste.SelectedValue = kod;
        }
    }
}
