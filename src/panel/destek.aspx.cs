/*
 * Runs one ASP.NET Web Forms page that serves five admin paths and picks its sections by
 * Request.FilePath: a support-content list, a content add/edit form, a support-menu list with add,
 * edit and bulk delete, an FAQ list, and an FAQ add/edit form. Page_Load binds the repeaters and
 * the menu dropdown from SQL Server, then styles each row by its status. It also handles
 * query-string actions (delete, activate, deactivate) by writing to the database and redirecting
 * back with flags that choose an alert for Uyari. The button handlers insert or update menus,
 * contents and FAQs, building lowercase, dash-separated slugs from Turkish text with chained
 * replacements. When an FAQ save asks for a position already in use, the row holding that position
 * is first moved to one past the current highest. Each database-using method builds its own
 * SqlConnection from the "baglanti" connection string and opens and closes it around its commands.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace LorveRia.panel
{
    public partial class destek : System.Web.UI.Page
    {
        /// <summary>
        /// Dispatches on the request path. Each if-block below stands alone, and a block runs only
        /// when its path string equals Request.FilePath under ==, which is an exact, case-sensitive
        /// comparison. A request to any other path sets nothing here.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Content list path. The repeater is bound on every request, postbacks included,
            // before the status styling and the query-string actions run.
            if (Request.FilePath == "/panel/destek")
            {
                Icerik_Listesi.Visible = true;
                // Every branch and handler reads this same named connection string, so all the
                // tables used here are reached through one database connection setting.
                string ConnectionStrings = System.Configuration.ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                SqlConnection con = new SqlConnection(ConnectionStrings);
                con.Open();
                // Lists every row of destek_tablosu with no filter on destek_durumu, so passive
                // entries appear too; the row loop below dims them.
                SqlCommand Komut = new SqlCommand("SELECT * FROM destek_tablosu", con);
                try
                {
                    // The open reader is the data source itself. DataBind consumes it in a single
                    // forward pass, so it has to stay open until binding ends and is closed
                    // afterwards. An exception in this block is caught silently and the page still
                    // renders.
                    SqlDataReader reader = Komut.ExecuteReader();
                    IcerikListesi.DataSource = reader;
                    IcerikListesi.DataBind();
                    reader.Close();
                }
                catch { }
                finally
                {
                    con.Close();
                }
                con.Close();
                // The menu dropdown is bound only on the first load, so a postback keeps the
                // user's selection instead of having it reset by rebinding.
                if (!IsPostBack)
                {
                    // Only active menus (menu_durumu=1) are offered. menu_kodu becomes each item's
                    // value and menu_adi its text, and these are what the add and update handlers
                    // store as destek_linki_kodu and destek_linki_adi.
                    SqlCommand Komut1 = new SqlCommand("Select menu_kodu, menu_linki , menu_adi from menu_tablosu Where menu_durumu=1", con);
                    try
                    {
                        con.Open();
                        SqlDataReader reader1 = Komut1.ExecuteReader();

                        IcerikMenusKategorisi.DataSource = reader1;
                        IcerikMenusKategorisi.DataValueField = "menu_kodu";
                        IcerikMenusKategorisi.DataTextField = "menu_adi";
                        IcerikMenusKategorisi.DataBind();
                        reader1.Close();
                    }
                    catch { }
                    con.Close();
                }

                // Styles each bound row by reading its record again, using the id held in the
                // row's DestekId label. This is one query per row, so 10 rows open and close the
                // connection 10 times.
                foreach (RepeaterItem item in IcerikListesi.Items)
                {
                    // FindControl looks these IDs up in the row's template, and the casts assume
                    // each ID exists there with the named control type.
                    Label AktifOlanlar    = (Label)item.FindControl("aktif");
                    Label PasifOlanlar    = (Label)item.FindControl("pasif");
                    Label DestekDurumu    = (Label)item.FindControl("DestekDurumu");
                    Label destekID        = (Label)item.FindControl("DestekId");
                    Label DestekSilme = (Label)item.FindControl("DestekSilme");
                    // TableKontrol is the row's HTML element, and its inline style carries the
                    // opacity set below.
                    HtmlControl TableKontrol = (HtmlControl)item.FindControl("TableKontrol");

                    con.Open();
                    SqlCommand Komut4 = new SqlCommand("Select * From  destek_tablosu Where destek_id=@destek_id", con);
                    // The id is passed as a VarChar parameter taken from the label's rendered
                    // text, so the label must hold the exact destek_id.
                    Komut4.Parameters.Add("@destek_id", System.Data.SqlDbType.VarChar).Value = destekID.Text;
                    SqlDataReader reader2 = Komut4.ExecuteReader();

                    if (reader2.Read())
                    {

                        // A status of "1" means active: the row shows the label that offers
                        // deactivation (pasif) at full opacity. Any other value, including 0 or a
                        // NULL that ToString turns into an empty string, counts as passive: the
                        // activation label shows, the row drops to half opacity and its delete
                        // label is hidden.
                        if (reader2["destek_durumu"].ToString() == "1")
                        {
                            DestekDurumu.Text = "Aktif";
                            PasifOlanlar.Visible = true;
                            TableKontrol.Style.Add("opacity", "1");
                        }
                        else
                        {
                            DestekDurumu.Text = "Pasif";
                            AktifOlanlar.Visible = true;
                            TableKontrol.Style.Add("opacity", "0.5");
                            DestekSilme.Visible = false;
                        }
                        reader2.Close();
                    }
                    con.Close();
                }

                // Edit mode, where destek_edit carries the destek_id to edit. On the first load
                // the list is hidden, the add form shown, and the add button swapped for the
                // update button, then the fields are filled from that row.
                if (Request.QueryString["destek_edit"] != null)
                {
                    if (!IsPostBack)
                    {
                        Icerik_Listesi.Visible = false;
                        Destek_Ekleme.Visible = true;
                        IcerikEkle.Visible = false;
                        IcerikGuncelle.Visible = true;

                        con.Open();
                        SqlCommand Komut4 = new SqlCommand("Select * From  destek_tablosu Where destek_id=@destek_id", con);
                        Komut4.Parameters.Add("@destek_id", System.Data.SqlDbType.VarChar).Value = Request.QueryString["destek_edit"];
                        SqlDataReader reader = Komut4.ExecuteReader();

                        // If no row matches the id, the form stays empty but remains in update
                        // mode.
                        if (reader.Read())
                        {
                            IcerikAdi.Text = reader["destek_adi"].ToString();
                            IcerikAciklamasi.InnerText = reader["destek_icerigi"].ToString();
                            // The dropdown was bound earlier during this same first load.
                            // Selecting the stored destek_linki_kodu depends on that order,
                            // because the value has to be among the bound menu_kodu values.
                            IcerikMenusKategorisi.SelectedValue = reader["destek_linki_kodu"].ToString();
                            IcerikKonusu.Text = reader["destek_konusu"].ToString();
                            // The status dropdown is selected by the stored destek_durumu text, so
                            // its item values must match what the save handlers write.
                            IcerikDurumu.SelectedValue = reader["destek_durumu"].ToString();
                            // Shows the current image as the CSS background of IcerikRerimBG. The
                            // stored value is the relative path under ../img/destek/ that the add
                            // and update handlers build from a GUID and the upload's extension.
                            IcerikRerimBG.Style.Add("background-image", "url(" + (reader["destek_resmi"].ToString() ?? "") + ")");

                            reader.Close();
                        }
                        con.Close();
                    }
                    // This flag comes from IcerikGuncelle_ServerClick's redirect, which keeps
                    // destek_edit in the URL so the reloaded form shows the saved values together
                    // with this notice.
                    if (Request.QueryString["destek"] == "guncellendi")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">İçerik Güncellendi !</div>";
                    }
                }


                // Picks the alert after a redirect. islem=tamam alone gives the add message, and a
                // matching destek value overwrites it, so ?islem=tamam&destek=pasif ends up
                // showing the passive notice.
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

                // The actions run after the list has been bound. Each one writes to the database,
                // then Response.Redirect ends this response, so the browser reloads a freshly
                // bound list with the flags that choose the message above. The checks run in the
                // order silme, pasif, aktif, and the first match stops processing.
                if (Request.QueryString["silme"] == "tamam")
                {
                    // The id to delete comes from destek_sil, while the status actions below read
                    // destek_id.
                    string destekid = Request.QueryString["destek_sil"];
                    SqlCommand komut = new SqlCommand("DELETE FROM destek_tablosu WHERE destek_id=@destek_id ", con);
                    komut.Parameters.AddWithValue("@destek_id", destekid);
                    con.Open();
                    komut.ExecuteNonQuery();
                    con.Close();
                    Response.Redirect("destek?islem=tamam&destek=silme");
                }

                // Deactivation writes 0 to destek_durumu for the row named by destek_id, and the
                // reloaded list then dims that row.
                if (Request.QueryString["pasif"] == "tamam")
                {
                    string destekid = Request.QueryString["destek_id"];

                    con.Open();
                    SqlCommand Komut1 = new SqlCommand("UPDATE destek_tablosu SET destek_durumu=@destek_durumu Where destek_id=@destek_id", con);
                    Komut1.Parameters.AddWithValue("@destek_durumu", 0);
                    Komut1.Parameters.AddWithValue("@destek_id", destekid);
                    Komut1.ExecuteNonQuery();
                    con.Close();

                    Response.Redirect("destek?islem=tamam&destek=pasif");
                }
                // Activation writes 1, the only value the row styling treats as active.
                if (Request.QueryString["aktif"] == "tamam")
                {
                    string destekid = Request.QueryString["destek_id"];

                    con.Open();
                    SqlCommand Komut1 = new SqlCommand("UPDATE destek_tablosu SET destek_durumu=@destek_durumu Where destek_id=@destek_id", con);
                    Komut1.Parameters.AddWithValue("@destek_durumu", 1);
                    Komut1.Parameters.AddWithValue("@destek_id", destekid);
                    Komut1.ExecuteNonQuery();
                    con.Close();

                    Response.Redirect("destek?islem=tamam&destek=aktif");
                }
            }

            // Add-content path. It shows the form and binds the active-menu dropdown on the first
            // load only; saving goes through IcerikEkle_ServerClick.
            if (Request.FilePath == "/panel/destek-icerigi-ekle")
            {
                Destek_Ekleme.Visible = true;
                string ConnectionStrings = System.Configuration.ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                SqlConnection con = new SqlConnection(ConnectionStrings);
                if (!IsPostBack)
                {
                    // Only the code and the name are read, which is all the dropdown needs for its
                    // values and texts.
                    SqlCommand Komut = new SqlCommand("Select menu_kodu, menu_adi from menu_tablosu Where menu_durumu=1", con);
                    try
                    {
                        con.Open();
                        SqlDataReader reader = Komut.ExecuteReader();

                        IcerikMenusKategorisi.DataSource = reader;
                        IcerikMenusKategorisi.DataValueField = "menu_kodu";
                        IcerikMenusKategorisi.DataTextField = "menu_adi";
                        IcerikMenusKategorisi.DataBind();
                        reader.Close();
                    }
                    catch { }
                    con.Close();
                }
            }

            // Menu path. It hides the content-add link and shows the menu section, and MenuRepet
            // is bound only on the first load. On a postback, the row loop below works on whatever
            // items the repeater holds for that request.
            if (Request.FilePath == "/panel/destek-menusu")
            {
                DestekEkleDiv.Visible = false;
                DestekMenusu.Visible = true;
                string ConnectionStrings = System.Configuration.ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                SqlConnection con = new SqlConnection(ConnectionStrings);
                if (!IsPostBack)
                {
                    con.Open();
                    // Lists every menu whatever its menu_durumu, passive ones included.
                    SqlCommand Komut = new SqlCommand("SELECT * FROM menu_tablosu", con);
                    try
                    {
                        SqlDataReader reader = Komut.ExecuteReader();
                        MenuRepet.DataSource = reader;
                        MenuRepet.DataBind();
                        reader.Close();
                    }
                    catch { }
                    finally
                    {
                        con.Close();
                    }
                    con.Close();

                    con.Open();
                    // Counts all menus. With fewer than 5 (say 4) the bulk-action link cokluislem
                    // is hidden; with 5 or more it is left untouched.
                    SqlCommand Komut45 = new SqlCommand("Select COUNT(menu_id) AS MENUSAYISI From  menu_tablosu", con);
                    SqlDataReader reader23 = Komut45.ExecuteReader();
                    if (reader23.Read())
                    {
                        if (int.Parse(reader23["MENUSAYISI"].ToString()) < 5)
                        {
                            cokluislem.Visible = false;
                        }
                    }
                    con.Close();

                    // When menu_edit is present on the first load, the form switches from add to
                    // update and MenuAdi is filled from the row whose menu_id matches.
                    if (Request.QueryString["menu_edit"] != null)
                    {
                        if (!IsPostBack)
                        {
                            MenuEkle.Visible = false;
                            MenuGuncelle.Visible = true;
                            con.Open();
                            SqlCommand Komut4 = new SqlCommand("Select * From  menu_tablosu Where menu_id=@menu_id", con);
                            Komut4.Parameters.Add("@menu_id", System.Data.SqlDbType.VarChar).Value = Request.QueryString["menu_edit"];
                            SqlDataReader reader = Komut4.ExecuteReader();

                            if (reader.Read())
                            {
                                MenuAdi.Text = reader["menu_adi"].ToString();
                                reader.Close();
                            }
                            con.Close();
                        }
                    }
                }
                // Applies the same per-row styling as the content list, keyed by the MenuID label.
                // Active menus show the pasif link at full opacity; the others show the aktif
                // link, drop to 0.5 opacity and have their delete label hidden.
                foreach (RepeaterItem item in MenuRepet.Items)
                {
                    Label aktif = (Label)item.FindControl("aktif");
                    Label pasif = (Label)item.FindControl("pasif");
                    Label MenuDurumu = (Label)item.FindControl("MenuDurumu");
                    Label menuid = (Label)item.FindControl("MenuID");
                    HtmlControl MenuListesi = (HtmlControl)item.FindControl("MenuListesi");
                    Label MenuSilme = (Label)item.FindControl("MenuSilme");

                    con.Open();
                    SqlCommand Komut4 = new SqlCommand("Select * From  menu_tablosu Where menu_id=@menu_id", con);
                    Komut4.Parameters.Add("@menu_id", System.Data.SqlDbType.VarChar).Value = menuid.Text;

                    SqlDataReader reader = Komut4.ExecuteReader();

                    if (reader.Read())
                    {

                        if (reader["menu_durumu"].ToString() == "1")
                        {
                            MenuDurumu.Text = "Aktif";
                            pasif.Visible = true;
                            MenuListesi.Style.Add("opacity", "1");
                        }
                        else
                        {
                            MenuDurumu.Text = "Pasif";
                            aktif.Visible = true;
                            MenuListesi.Style.Add("opacity", "0.5");
                            MenuSilme.Visible = false;
                        }
                        reader.Close();
                    }
                    con.Close();
                }

                // Edit mode for a menu, where menu_edit carries the menu_id.
                // MenuGuncelle_ServerClick later reads the same query value to find the row to
                // update, so the posted URL must still contain it.
                if (Request.QueryString["menu_edit"] != null)
                {
                    if (!IsPostBack)
                    {
                        MenuEkle.Visible = false;
                        MenuGuncelle.Visible = true;
                        con.Open();
                        SqlCommand Komut4 = new SqlCommand("Select * From  menu_tablosu Where menu_id=@menu_id", con);
                        Komut4.Parameters.Add("@menu_id", System.Data.SqlDbType.VarChar).Value = Request.QueryString["menu_edit"];
                        SqlDataReader reader = Komut4.ExecuteReader();

                        if (reader.Read())
                        {
                            MenuAdi.Text = reader["menu_adi"].ToString();
                            reader.Close();
                        }
                        con.Close();
                    }
                }

                // Alert selection for the menu page. Each later matching flag overwrites the
                // earlier text, so ?islem=tamam&coklusilme=tamam, sent by CokluSil_ServerClick,
                // ends up showing the selected-menus-deleted notice.
                if (Request.QueryString["islem"] == "tamam")
                {
                    Uyari.Text = "<div class=\"alert alert-success text-center\">Menü Ekleme Başarılı!</div>";

                    if (Request.QueryString["menu"] == "aktif")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Menü Aktif!</div>";
                    }
                    if (Request.QueryString["menu"] == "pasif")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">Menü Pasif!</div>";
                    }
                    if (Request.QueryString["menu"] == "silme")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">Menü Silindi !</div>";
                    }
                    if (Request.QueryString["menu"] == "guncellendi")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Menü Güncellendi !</div>";
                    }
                    if (Request.QueryString["coklusilme"] == "tamam")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Seçili Menuler Silindi!</div>";
                    }
                }

                // Delete reads the id from menu_sil and, like the status actions below, redirects
                // so the list reloads with the matching alert.
                if (Request.QueryString["silme"] == "tamam")
                {
                    string menuid = Request.QueryString["menu_sil"];
                    SqlCommand komut = new SqlCommand("DELETE FROM menu_tablosu WHERE menu_id=@menu_id ", con);
                    komut.Parameters.AddWithValue("@menu_id", menuid);
                    con.Open();
                    komut.ExecuteNonQuery();
                    con.Close();
                    Response.Redirect("destek-menusu?islem=tamam&menu=silme");
                }

                // Deactivation writes 0 to menu_durumu for the id in menu_id. A passive menu then
                // drops out of the content form's dropdown, which lists only menu_durumu=1.
                if (Request.QueryString["pasif"] == "tamam")
                {
                    string menuid = Request.QueryString["menu_id"];

                    con.Open();
                    SqlCommand Komut = new SqlCommand("UPDATE menu_tablosu SET menu_durumu=@menu_durumu Where menu_id=@menu_id", con);
                    Komut.Parameters.AddWithValue("@menu_durumu", 0);
                    Komut.Parameters.AddWithValue("@menu_id", menuid);
                    Komut.ExecuteNonQuery();
                    con.Close();

                    Response.Redirect("destek-menusu?islem=tamam&menu=pasif");
                }

                // Activation writes 1, which puts the menu back into the content form's dropdown
                // and undims its row.
                if (Request.QueryString["aktif"] == "tamam")
                {
                    string menuid = Request.QueryString["menu_id"];

                    con.Open();
                    SqlCommand Komut = new SqlCommand("UPDATE menu_tablosu SET menu_durumu=@menu_durumu Where menu_id=@menu_id", con);
                    Komut.Parameters.AddWithValue("@menu_durumu", 1);
                    Komut.Parameters.AddWithValue("@menu_id", menuid);
                    Komut.ExecuteNonQuery();
                    con.Close();

                    Response.Redirect("destek-menusu?islem=tamam&menu=aktif");
                }

            }

            // FAQ list path. It binds sss_tablosu sorted by ss_sirasi ascending on every request
            // and shows the FAQ add link.
            if (Request.FilePath == "/panel/sss-listesi")
            {
                ssslistesi.Visible = true;
                sssEkleDiv.Visible = true;
                DestekEkleDiv.Visible = false;
                string ConnectionStrings = System.Configuration.ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                SqlConnection con = new SqlConnection(ConnectionStrings);
                con.Open();
                SqlCommand Komut = new SqlCommand("SELECT * FROM sss_tablosu ORDER BY ss_sirasi ASC", con);
                try
                {
                    SqlDataReader reader = Komut.ExecuteReader();
                    sslisteleri.DataSource = reader;
                    sslisteleri.DataBind();
                    reader.Close();
                }
                catch { }
                finally
                {
                    con.Close();
                }
                con.Close();

                // Styles FAQ rows by sss_durum in the same way as the other lists, keyed by the
                // sssid label; no delete label is touched here.
                foreach (RepeaterItem item in sslisteleri.Items)
                {
                    Label AktifOlanlar = (Label)item.FindControl("aktif");
                    Label PasifOlanlar = (Label)item.FindControl("pasif");
                    Label sssDurumu = (Label)item.FindControl("sssdurumu");
                    Label ssID = (Label)item.FindControl("sssid");
                    HtmlControl TableKontrol = (HtmlControl)item.FindControl("TableKontrol");

                    con.Open();
                    SqlCommand Komut4 = new SqlCommand("Select * From  sss_tablosu Where sss_id=@sss_id", con);
                    Komut4.Parameters.Add("@sss_id", System.Data.SqlDbType.VarChar).Value = ssID.Text;
                    SqlDataReader reader2 = Komut4.ExecuteReader();

                    if (reader2.Read())
                    {

                        if (reader2["sss_durum"].ToString() == "1")
                        {
                            sssDurumu.Text = "Aktif";
                            PasifOlanlar.Visible = true;
                            TableKontrol.Style.Add("opacity", "1");
                        }
                        else
                        {
                            sssDurumu.Text = "Pasif";
                            AktifOlanlar.Visible = true;
                            TableKontrol.Style.Add("opacity", "0.5");
                        }
                        reader2.Close();
                    }
                    con.Close();
                }

                // Alert selection for the FAQ list. Later matches overwrite earlier ones, so
                // ?islem=tamam&sss=silme ends up showing the deleted notice.
                if (Request.QueryString["islem"] == "tamam")
                {
                    Uyari.Text = "<div class=\"alert alert-success text-center\">SSS Ekleme Başarılı!</div>";

                    if (Request.QueryString["sss"] == "aktif")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">SSS Aktif!</div>";
                    }
                    if (Request.QueryString["sss"] == "pasif")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">SSS Pasif!</div>";
                    }
                    if (Request.QueryString["sss"] == "silme")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">SSS Silindi !</div>";
                    }
                    if (Request.QueryString["sss"] == "guncellendi")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">SSS Güncellendi !</div>";
                    }
                }

                // Delete reads the id from sss_sil, then redirects back to sss-listesi with
                // sss=silme.
                if (Request.QueryString["silme"] == "tamam")
                {
                    string sssid = Request.QueryString["sss_sil"];
                    SqlCommand komut = new SqlCommand("DELETE FROM sss_tablosu WHERE sss_id=@sss_id ", con);
                    komut.Parameters.AddWithValue("@sss_id", sssid);
                    con.Open();
                    komut.ExecuteNonQuery();
                    con.Close();
                    Response.Redirect("sss-listesi?islem=tamam&sss=silme");
                }

                // Deactivate and activate read sss_id and write 0 or 1 to sss_durum before
                // redirecting with the matching flag.
                if (Request.QueryString["pasif"] == "tamam")
                {
                    string sssid = Request.QueryString["sss_id"];

                    con.Open();
                    SqlCommand Komut1 = new SqlCommand("UPDATE sss_tablosu SET sss_durum=@sss_durum Where sss_id=@sss_id", con);
                    Komut1.Parameters.AddWithValue("@sss_durum", 0);
                    Komut1.Parameters.AddWithValue("@sss_id", sssid);
                    Komut1.ExecuteNonQuery();
                    con.Close();

                    Response.Redirect("sss-listesi?islem=tamam&sss=pasif");
                }
                if (Request.QueryString["aktif"] == "tamam")
                {
                    string sssid = Request.QueryString["sss_id"];

                    con.Open();
                    SqlCommand Komut1 = new SqlCommand("UPDATE sss_tablosu SET sss_durum=@sss_durum Where sss_id=@sss_id", con);
                    Komut1.Parameters.AddWithValue("@sss_durum", 1);
                    Komut1.Parameters.AddWithValue("@sss_id", sssid);
                    Komut1.ExecuteNonQuery();
                    con.Close();

                    Response.Redirect("sss-listesi?islem=tamam&sss=aktif");
                }
            }

            // FAQ form path. With sss_edit present on the first load, it switches to update mode
            // and fills title, body, status and position from that row.
            if (Request.FilePath == "/panel/sss-ekle")
            {
                sssEkleDiv.Visible = true;
                sssekle.Visible = true;
                DestekEkleDiv.Visible = false;
                string ConnectionStrings = System.Configuration.ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                SqlConnection con = new SqlConnection(ConnectionStrings);
                if (Request.QueryString["sss_edit"] != null)
                {
                    if (!IsPostBack)
                    {
                        ssseklebutton.Visible = false;
                        sssguncellebutton.Visible = true;
                        ssslistesi.Visible = false;
                        sssekle.Visible = true;
                        con.Open();
                        SqlCommand Komut4 = new SqlCommand("Select * From  sss_tablosu Where sss_id=@sss_id", con);
                        Komut4.Parameters.Add("@sss_id", System.Data.SqlDbType.VarChar).Value = Request.QueryString["sss_edit"];
                        SqlDataReader reader = Komut4.ExecuteReader();

                        if (reader.Read())
                        {
                            sssbaslik.Text = reader["sss_adi"].ToString();
                            sssicerik.InnerText = reader["sss_icerik"].ToString();
                            sssdurumu.SelectedValue = reader["sss_durum"].ToString();
                            // The position box is filled with the row's current ss_sirasi, and the
                            // save handlers compare that value against the positions already in
                            // use.
                            SssSirasi.Text = reader["ss_sirasi"].ToString();

                            reader.Close();
                        }
                        con.Close();
                    }
                    // This flag comes from sssguncellebutton_ServerClick, whose redirect keeps
                    // sss_edit so the form reloads in edit mode.
                    if (Request.QueryString["sss"] == "guncellendi")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">SSS Başarıyla Güncellendi!</div>";
                    }
                }
                // This flag comes from ssseklebutton_ServerClick's redirect after an insert.
                if (Request.QueryString["eklendi"] == "tamam")
                {
                    Uyari.Text = "<div class=\"alert alert-success text-center\">SSS Başarıyla Eklendi!</div>";
                }
            }
        }

        /// <summary>
        /// Adds a menu. It builds a slug from MenuAdi and refuses the insert when any menu already
        /// has that menu_linki. Otherwise it inserts the menu active (menu_durumu 1) with a
        /// generated nine-digit menu_kodu and redirects to the menu list.
        /// </summary>
        protected void MenuEkle_ServerClick(object sender, EventArgs e)
        {
            string ConnectionStrings = System.Configuration.ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            // The code built next is the tick count in microseconds (Ticks/10) taken modulo 10^9
            // and zero-padded to nine digits. For example, Ticks 638000000012345678 gives
            // 63800000001234567, then 1234567, formatted as 001234567. The value cycles every 10^9
            // microseconds, which is 1000 seconds.
            SqlConnection con = new SqlConnection(ConnectionStrings);
            //ID GENERETE
            string id = string.Format("{0:d9}", (DateTime.Now.Ticks / 10) % 1000000000);
            string linkhedef;
            //Linki Düzenlem
            linkhedef = MenuAdi.Text;
            //Türkçe Karakter Problemi
            linkhedef = linkhedef.Replace("A", "a");
            // Together with the A replacement just above, this lowercases the listed letters one
            // by one, folds Turkish letters to ASCII, and turns + and spaces into dashes, so "Sık
            // Sorulan" becomes "sik-sorulan". Only the listed characters change; Q, W, X and any
            // other characters pass through as they are.
            linkhedef = linkhedef.Replace("B", "b");
            linkhedef = linkhedef.Replace("C", "c");
            linkhedef = linkhedef.Replace("D", "d");
            linkhedef = linkhedef.Replace("E", "e");
            linkhedef = linkhedef.Replace("F", "f");
            linkhedef = linkhedef.Replace("G", "g");
            linkhedef = linkhedef.Replace("H", "h");
            linkhedef = linkhedef.Replace("I", "i");
            linkhedef = linkhedef.Replace("J", "j");
            linkhedef = linkhedef.Replace("K", "k");
            linkhedef = linkhedef.Replace("L", "l");
            linkhedef = linkhedef.Replace("M", "m");
            linkhedef = linkhedef.Replace("N", "n");
            linkhedef = linkhedef.Replace("O", "o");
            linkhedef = linkhedef.Replace("P", "p");
            linkhedef = linkhedef.Replace("R", "r");
            linkhedef = linkhedef.Replace("S", "s");
            linkhedef = linkhedef.Replace("T", "t");
            linkhedef = linkhedef.Replace("U", "u");
            linkhedef = linkhedef.Replace("V", "v");
            linkhedef = linkhedef.Replace("Y", "y");
            linkhedef = linkhedef.Replace("Z", "z");
            linkhedef = linkhedef.Replace("ğ", "g");
            linkhedef = linkhedef.Replace("Ğ", "g");
            linkhedef = linkhedef.Replace("ü", "u");
            linkhedef = linkhedef.Replace("Ü", "u");
            linkhedef = linkhedef.Replace("ş", "s");
            linkhedef = linkhedef.Replace("Ş", "s");
            linkhedef = linkhedef.Replace("ı", "i");
            linkhedef = linkhedef.Replace("İ", "i");
            linkhedef = linkhedef.Replace("ö", "o");
            linkhedef = linkhedef.Replace("Ö", "o");
            linkhedef = linkhedef.Replace("ç", "c");
            linkhedef = linkhedef.Replace("Ç", "c");
            linkhedef = linkhedef.Replace("+", "-");
            linkhedef = linkhedef.Replace(" ", "-");


            // The duplicate check compares the whole slug with menu_linki. Names that differ only
            // in case or in Turkish letters therefore collide: "Çay" and "cay" both become "cay".
            con.Open();
            SqlCommand Menu = new SqlCommand("Select * From  menu_tablosu Where menu_linki=@menu_linki", con);
            Menu.Parameters.Add("@menu_linki", System.Data.SqlDbType.NVarChar).Value = linkhedef;
            SqlDataReader readerMenu = Menu.ExecuteReader();

            if (readerMenu.Read())
            {
                // On a duplicate, the alert is shown on this postback and nothing is inserted.
                Uyari.Text = "<div class=\"alert alert-danger text-center\">Aynı Menu İsminde Bir Menü Var!</div>";
                con.Close();
                return;
            }
            con.Close();

            con.Open();

            // menu_kodu receives the generated code, which becomes the dropdown value in the
            // content form; menu_linki receives the slug.
            SqlCommand komut = new SqlCommand("INSERT INTO menu_tablosu (menu_adi, menu_kodu, menu_durumu, menu_linki)VALUES(@menu_adi, @menu_kodu, @menu_durumu , @menu_linki)", con);
            komut.Parameters.AddWithValue("@menu_adi", MenuAdi.Text);
            komut.Parameters.AddWithValue("@menu_linki", linkhedef);
            komut.Parameters.AddWithValue("@menu_kodu", id);
            komut.Parameters.AddWithValue("@menu_durumu", 1);
            komut.ExecuteNonQuery();
            con.Close();

            // The redirect carries only islem=tamam, which Page_Load turns into the menu-added
            // message.
            Response.Redirect("destek-menusu?islem=tamam");

        }

        /// <summary>
        /// Renames the menu named by menu_edit in the URL. It rebuilds the slug from MenuAdi with
        /// the same replacements as MenuEkle_ServerClick and rejects the change when any
        /// menu_tablosu row already has that menu_linki. Otherwise it updates menu_adi and
        /// menu_linki, leaving menu_kodu as it was.
        /// </summary>
        protected void MenuGuncelle_ServerClick(object sender, EventArgs e)
        {
            string ConnectionStrings = System.Configuration.ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection con = new SqlConnection(ConnectionStrings);
            string linkhedef;
            //Linki Düzenlem
            linkhedef = MenuAdi.Text;
            //Türkçe Karakter Problemi
            linkhedef = linkhedef.Replace("A", "a");
            linkhedef = linkhedef.Replace("B", "b");
            linkhedef = linkhedef.Replace("C", "c");
            linkhedef = linkhedef.Replace("D", "d");
            linkhedef = linkhedef.Replace("E", "e");
            linkhedef = linkhedef.Replace("F", "f");
            linkhedef = linkhedef.Replace("G", "g");
            linkhedef = linkhedef.Replace("H", "h");
            linkhedef = linkhedef.Replace("I", "i");
            linkhedef = linkhedef.Replace("J", "j");
            linkhedef = linkhedef.Replace("K", "k");
            linkhedef = linkhedef.Replace("L", "l");
            linkhedef = linkhedef.Replace("M", "m");
            linkhedef = linkhedef.Replace("N", "n");
            linkhedef = linkhedef.Replace("O", "o");
            linkhedef = linkhedef.Replace("P", "p");
            linkhedef = linkhedef.Replace("R", "r");
            linkhedef = linkhedef.Replace("S", "s");
            linkhedef = linkhedef.Replace("T", "t");
            linkhedef = linkhedef.Replace("U", "u");
            linkhedef = linkhedef.Replace("V", "v");
            linkhedef = linkhedef.Replace("Y", "y");
            linkhedef = linkhedef.Replace("Z", "z");
            linkhedef = linkhedef.Replace("ğ", "g");
            linkhedef = linkhedef.Replace("Ğ", "g");
            linkhedef = linkhedef.Replace("ü", "u");
            linkhedef = linkhedef.Replace("Ü", "u");
            linkhedef = linkhedef.Replace("ş", "s");
            linkhedef = linkhedef.Replace("Ş", "s");
            linkhedef = linkhedef.Replace("ı", "i");
            linkhedef = linkhedef.Replace("İ", "i");
            linkhedef = linkhedef.Replace("ö", "o");
            linkhedef = linkhedef.Replace("Ö", "o");
            linkhedef = linkhedef.Replace("ç", "c");
            linkhedef = linkhedef.Replace("Ç", "c");
            linkhedef = linkhedef.Replace("+", "-");
            linkhedef = linkhedef.Replace(" ", "-");

            con.Open();
            SqlCommand Menu = new SqlCommand("Select * From  menu_tablosu Where menu_linki=@menu_linki", con);
            Menu.Parameters.Add("@menu_linki", System.Data.SqlDbType.NVarChar).Value = linkhedef;
            SqlDataReader readerMenu = Menu.ExecuteReader();

            if (readerMenu.Read())
            {
                Uyari.Text = "<div class=\"alert alert-danger text-center\">Aynı Menu İsminde Bir Menü Var!</div>";
                con.Close();
                return;
            }
            else
            {
                con.Close();

                con.Open();

                // menu_id comes from the query string of the posted URL, the same menu_edit value
                // that Page_Load used to fill the form.
                SqlCommand komut = new SqlCommand("UPDATE  menu_tablosu SET menu_adi=@menu_adi, menu_linki=@menu_linki Where menu_id=@menu_id", con);
                komut.Parameters.AddWithValue("@menu_adi", MenuAdi.Text);
                komut.Parameters.AddWithValue("@menu_linki", linkhedef);
                komut.Parameters.AddWithValue("@menu_id", Request.QueryString["menu_edit"]);

                komut.ExecuteNonQuery();
                con.Close();
            }
            // Redirects with menu=guncellendi for the update alert. The new URL has no menu_edit,
            // so the form goes back to add mode.
            Response.Redirect("destek-menusu?islem=tamam&menu=guncellendi");

        }

        /// <summary>
        /// Deletes each menu whose SilmeCokluSecim checkbox is checked, using the id in that row's
        /// MenuID label, with one DELETE per checked row. When nothing is checked it deletes
        /// nothing but still redirects with the bulk-delete alert.
        /// </summary>
        protected void CokluSil_ServerClick(object sender, EventArgs e)
        {
            string ConnectionStrings = System.Configuration.ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection con = new SqlConnection(ConnectionStrings);
            foreach (RepeaterItem item in MenuRepet.Items)
            {
                Label menuid = (Label)item.FindControl("MenuID");
                CheckBox SecimCheck = (CheckBox)item.FindControl("SilmeCokluSecim");

                if (SecimCheck.Checked)
                {
                    SqlCommand komut = new SqlCommand("DELETE FROM menu_tablosu WHERE menu_id=@menu_id ", con);
                    komut.Parameters.AddWithValue("@menu_id", menuid.Text);
                    con.Open();
                    komut.ExecuteNonQuery();
                    con.Close();
                }
            }
            Response.Redirect("destek-menusu?islem=tamam&coklusilme=tamam");
        }

        /// <summary>
        /// Inserts a support content from the form. It handles an optional image upload, builds two
        /// slugs (menu name and title), and generates a nine-digit destek_kodu and the current
        /// date, then shows a success alert without redirecting.
        /// </summary>
        protected void IcerikEkle_ServerClick(object sender, EventArgs e)
        {
            string ConnectionStrings = System.Configuration.ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            // Below, destek_kodu uses the same microsecond-modulo code as MenuEkle_ServerClick,
            // destek_tarihi is the current date as MM.dd.yyyy text (month, day and four-digit year
            // separated by dots), and a fresh GUID names any uploaded image.
            SqlConnection con = new SqlConnection(ConnectionStrings);
            //Generet ID
            string id = string.Format("{0:d9}", (DateTime.Now.Ticks / 10) % 1000000000);
            // Date Today
            string date = DateTime.Now.ToString("MM.dd.yyyy");
            // İmage Geneate
            string newIdImage = Guid.NewGuid().ToString();
            // image stays empty when no file is uploaded, so destek_resmi is stored as an empty
            // string.
            string image = "";
            if (IcerikRerim.HasFile)
            {
                // The upload is checked only by its file-name extension through ResimDosyasiMi. A
                // rejected file stops the add with an alert before anything is saved or written.
                if (!ResimDosyasiMi(IcerikRerim.FileName))
                {
                    Uyari.Text = "<div class=\"alert alert-danger text-center\">Sadece Resim Dosyası Yükleyebilirsiniz!</div>";
                    return;
                }
                // The file is saved in the img/destek folder one level above this page, named with
                // the GUID plus the original extension, and that same relative path is what gets
                // stored.
                IcerikRerim.SaveAs(Server.MapPath("../img/destek/") + newIdImage + Path.GetExtension(IcerikRerim.FileName));
                image = "../img/destek/" + newIdImage + Path.GetExtension(IcerikRerim.FileName);
            }

            // adı
            string linkhedef = IcerikMenusKategorisi.SelectedItem.Text;
            //Türkçe Karakter Problemi
            linkhedef = linkhedef.Replace("A", "a");
            // Slug of the chosen menu's name, made with the same replacements as the menu handlers
            // (the A line above included) and stored as destek_linki. Because the dropdown text is
            // menu_adi, this equals that menu's menu_linki as long as the name has not changed
            // since.
            linkhedef = linkhedef.Replace("B", "b");
            linkhedef = linkhedef.Replace("C", "c");
            linkhedef = linkhedef.Replace("D", "d");
            linkhedef = linkhedef.Replace("E", "e");
            linkhedef = linkhedef.Replace("F", "f");
            linkhedef = linkhedef.Replace("G", "g");
            linkhedef = linkhedef.Replace("H", "h");
            linkhedef = linkhedef.Replace("I", "i");
            linkhedef = linkhedef.Replace("J", "j");
            linkhedef = linkhedef.Replace("K", "k");
            linkhedef = linkhedef.Replace("L", "l");
            linkhedef = linkhedef.Replace("M", "m");
            linkhedef = linkhedef.Replace("N", "n");
            linkhedef = linkhedef.Replace("O", "o");
            linkhedef = linkhedef.Replace("P", "p");
            linkhedef = linkhedef.Replace("R", "r");
            linkhedef = linkhedef.Replace("S", "s");
            linkhedef = linkhedef.Replace("T", "t");
            linkhedef = linkhedef.Replace("U", "u");
            linkhedef = linkhedef.Replace("V", "v");
            linkhedef = linkhedef.Replace("Y", "y");
            linkhedef = linkhedef.Replace("Z", "z");
            linkhedef = linkhedef.Replace("ğ", "g");
            linkhedef = linkhedef.Replace("Ğ", "g");
            linkhedef = linkhedef.Replace("ü", "u");
            linkhedef = linkhedef.Replace("Ü", "u");
            linkhedef = linkhedef.Replace("ş", "s");
            linkhedef = linkhedef.Replace("Ş", "s");
            linkhedef = linkhedef.Replace("ı", "i");
            linkhedef = linkhedef.Replace("İ", "i");
            linkhedef = linkhedef.Replace("ö", "o");
            linkhedef = linkhedef.Replace("Ö", "o");
            linkhedef = linkhedef.Replace("ç", "c");
            linkhedef = linkhedef.Replace("Ç", "c");
            linkhedef = linkhedef.Replace("+", "-");
            linkhedef = linkhedef.Replace(" ", "-");


            // başlık
            string linkdiger = IcerikAdi.Text;
            //Türkçe Karakter Problemi
            linkdiger = linkdiger.Replace("A", "a");
            // Slug of the content title, stored as destek_icerik_linki; "Şifre Sıfırlama" becomes
            // "sifre-sifirlama".
            linkdiger = linkdiger.Replace("B", "b");
            linkdiger = linkdiger.Replace("C", "c");
            linkdiger = linkdiger.Replace("D", "d");
            linkdiger = linkdiger.Replace("E", "e");
            linkdiger = linkdiger.Replace("F", "f");
            linkdiger = linkdiger.Replace("G", "g");
            linkdiger = linkdiger.Replace("H", "h");
            linkdiger = linkdiger.Replace("I", "i");
            linkdiger = linkdiger.Replace("J", "j");
            linkdiger = linkdiger.Replace("K", "k");
            linkdiger = linkdiger.Replace("L", "l");
            linkdiger = linkdiger.Replace("M", "m");
            linkdiger = linkdiger.Replace("N", "n");
            linkdiger = linkdiger.Replace("O", "o");
            linkdiger = linkdiger.Replace("P", "p");
            linkdiger = linkdiger.Replace("R", "r");
            linkdiger = linkdiger.Replace("S", "s");
            linkdiger = linkdiger.Replace("T", "t");
            linkdiger = linkdiger.Replace("U", "u");
            linkdiger = linkdiger.Replace("V", "v");
            linkdiger = linkdiger.Replace("Y", "y");
            linkdiger = linkdiger.Replace("Z", "z");
            linkdiger = linkdiger.Replace("ğ", "g");
            linkdiger = linkdiger.Replace("Ğ", "g");
            linkdiger = linkdiger.Replace("ü", "u");
            linkdiger = linkdiger.Replace("Ü", "u");
            linkdiger = linkdiger.Replace("ş", "s");
            linkdiger = linkdiger.Replace("Ş", "s");
            linkdiger = linkdiger.Replace("ı", "i");
            linkdiger = linkdiger.Replace("İ", "i");
            linkdiger = linkdiger.Replace("ö", "o");
            linkdiger = linkdiger.Replace("Ö", "o");
            linkdiger = linkdiger.Replace("ç", "c");
            linkdiger = linkdiger.Replace("Ç", "c");
            linkdiger = linkdiger.Replace("+", "-");
            linkdiger = linkdiger.Replace(" ", "-");



            con.Open();

            SqlCommand komut = new SqlCommand("INSERT INTO destek_tablosu (destek_adi, destek_icerigi, destek_linki , destek_linki_adi, destek_linki_kodu , destek_konusu , destek_resmi , destek_durumu , destek_tarihi , destek_kodu , destek_icerik_linki)VALUES(@destek_adi, @destek_icerigi, @destek_linki , @destek_linki_adi, @destek_linki_kodu,  @destek_konusu , @destek_resmi , @destek_durumu , @destek_tarihi , @destek_kodu , @destek_icerik_linki)", con);
            komut.Parameters.AddWithValue("@destek_adi", IcerikAdi.Text);
            komut.Parameters.AddWithValue("@destek_icerigi", IcerikAciklamasi.InnerText);
            komut.Parameters.AddWithValue("@destek_linki", linkhedef);
            komut.Parameters.AddWithValue("@destek_linki_adi", IcerikMenusKategorisi.SelectedItem.Text);
            komut.Parameters.AddWithValue("@destek_linki_kodu", IcerikMenusKategorisi.SelectedValue);
            komut.Parameters.AddWithValue("@destek_konusu", IcerikKonusu.Text);
            komut.Parameters.AddWithValue("@destek_resmi", image);
            // destek_durumu takes the dropdown's value as it is, and the list treats only "1" as
            // active.
            komut.Parameters.AddWithValue("@destek_durumu", IcerikDurumu.SelectedValue);
            komut.Parameters.AddWithValue("@destek_tarihi", date);
            komut.Parameters.AddWithValue("@destek_kodu", id);
            komut.Parameters.AddWithValue("@destek_icerik_linki", linkdiger);

            komut.ExecuteNonQuery();
            con.Close();

            // There is no redirect here, so the form keeps its entered values after this postback
            // and only the alert changes.
            Uyari.Text = "<div class=\"alert alert-success text-center\">İçerik Başarıyla Eklendi!</div>";

        }

        /// <summary>
        /// Updates the content named by destek_edit. A new upload replaces the image path;
        /// otherwise the stored destek_resmi is read back so the update rewrites it unchanged.
        /// destek_kodu is not touched, and destek_tarihi is reset to the current date.
        /// </summary>
        protected void IcerikGuncelle_ServerClick(object sender, EventArgs e)
        {
            string ConnectionStrings = System.Configuration.ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection con = new SqlConnection(ConnectionStrings);
            // Date Today
            string date = DateTime.Now.ToString("MM.dd.yyyy");
            // İmage Geneate
            string newIdImage = Guid.NewGuid().ToString();
            string image = "";
            if (IcerikRerim.HasFile)
            {
                if (!ResimDosyasiMi(IcerikRerim.FileName))
                {
                    Uyari.Text = "<div class=\"alert alert-danger text-center\">Sadece Resim Dosyası Yükleyebilirsiniz!</div>";
                    return;
                }
                IcerikRerim.SaveAs(Server.MapPath("../img/destek/") + newIdImage + Path.GetExtension(IcerikRerim.FileName));
                image = "../img/destek/" + newIdImage + Path.GetExtension(IcerikRerim.FileName);
            }
            else
            {

                // With no upload, the existing image path is fetched first. If no row matches,
                // image stays empty and the update writes an empty path.
                con.Open();
                SqlCommand Komut4 = new SqlCommand("Select * From destek_tablosu Where destek_id=@destek_id", con);
                Komut4.Parameters.Add("@destek_id", System.Data.SqlDbType.VarChar).Value = Request.QueryString["destek_edit"];
                SqlDataReader reader = Komut4.ExecuteReader();

                if (reader.Read())
                {
                    image = reader["destek_resmi"].ToString();
                }
                con.Close();
            }

            // adı
            string linkhedef = IcerikMenusKategorisi.SelectedItem.Text;
            //Türkçe Karakter Problemi
            linkhedef = linkhedef.Replace("A", "a");
            // Same slug rules as in IcerikEkle_ServerClick: the menu name goes to destek_linki
            // and, below, the title goes to destek_icerik_linki.
            linkhedef = linkhedef.Replace("B", "b");
            linkhedef = linkhedef.Replace("C", "c");
            linkhedef = linkhedef.Replace("D", "d");
            linkhedef = linkhedef.Replace("E", "e");
            linkhedef = linkhedef.Replace("F", "f");
            linkhedef = linkhedef.Replace("G", "g");
            linkhedef = linkhedef.Replace("H", "h");
            linkhedef = linkhedef.Replace("I", "i");
            linkhedef = linkhedef.Replace("J", "j");
            linkhedef = linkhedef.Replace("K", "k");
            linkhedef = linkhedef.Replace("L", "l");
            linkhedef = linkhedef.Replace("M", "m");
            linkhedef = linkhedef.Replace("N", "n");
            linkhedef = linkhedef.Replace("O", "o");
            linkhedef = linkhedef.Replace("P", "p");
            linkhedef = linkhedef.Replace("R", "r");
            linkhedef = linkhedef.Replace("S", "s");
            linkhedef = linkhedef.Replace("T", "t");
            linkhedef = linkhedef.Replace("U", "u");
            linkhedef = linkhedef.Replace("V", "v");
            linkhedef = linkhedef.Replace("Y", "y");
            linkhedef = linkhedef.Replace("Z", "z");
            linkhedef = linkhedef.Replace("ğ", "g");
            linkhedef = linkhedef.Replace("Ğ", "g");
            linkhedef = linkhedef.Replace("ü", "u");
            linkhedef = linkhedef.Replace("Ü", "u");
            linkhedef = linkhedef.Replace("ş", "s");
            linkhedef = linkhedef.Replace("Ş", "s");
            linkhedef = linkhedef.Replace("ı", "i");
            linkhedef = linkhedef.Replace("İ", "i");
            linkhedef = linkhedef.Replace("ö", "o");
            linkhedef = linkhedef.Replace("Ö", "o");
            linkhedef = linkhedef.Replace("ç", "c");
            linkhedef = linkhedef.Replace("Ç", "c");
            linkhedef = linkhedef.Replace("+", "-");
            linkhedef = linkhedef.Replace(" ", "-");


            // başlık
            string linkdiger = IcerikAdi.Text;
            //Türkçe Karakter Problemi
            linkdiger = linkdiger.Replace("A", "a");
            linkdiger = linkdiger.Replace("B", "b");
            linkdiger = linkdiger.Replace("C", "c");
            linkdiger = linkdiger.Replace("D", "d");
            linkdiger = linkdiger.Replace("E", "e");
            linkdiger = linkdiger.Replace("F", "f");
            linkdiger = linkdiger.Replace("G", "g");
            linkdiger = linkdiger.Replace("H", "h");
            linkdiger = linkdiger.Replace("I", "i");
            linkdiger = linkdiger.Replace("J", "j");
            linkdiger = linkdiger.Replace("K", "k");
            linkdiger = linkdiger.Replace("L", "l");
            linkdiger = linkdiger.Replace("M", "m");
            linkdiger = linkdiger.Replace("N", "n");
            linkdiger = linkdiger.Replace("O", "o");
            linkdiger = linkdiger.Replace("P", "p");
            linkdiger = linkdiger.Replace("R", "r");
            linkdiger = linkdiger.Replace("S", "s");
            linkdiger = linkdiger.Replace("T", "t");
            linkdiger = linkdiger.Replace("U", "u");
            linkdiger = linkdiger.Replace("V", "v");
            linkdiger = linkdiger.Replace("Y", "y");
            linkdiger = linkdiger.Replace("Z", "z");
            linkdiger = linkdiger.Replace("ğ", "g");
            linkdiger = linkdiger.Replace("Ğ", "g");
            linkdiger = linkdiger.Replace("ü", "u");
            linkdiger = linkdiger.Replace("Ü", "u");
            linkdiger = linkdiger.Replace("ş", "s");
            linkdiger = linkdiger.Replace("Ş", "s");
            linkdiger = linkdiger.Replace("ı", "i");
            linkdiger = linkdiger.Replace("İ", "i");
            linkdiger = linkdiger.Replace("ö", "o");
            linkdiger = linkdiger.Replace("Ö", "o");
            linkdiger = linkdiger.Replace("ç", "c");
            linkdiger = linkdiger.Replace("Ç", "c");
            linkdiger = linkdiger.Replace("+", "-");
            linkdiger = linkdiger.Replace(" ", "-");
            
            con.Open();

            // Every listed column is overwritten from the form, including status and date; the row
            // is chosen by destek_edit from the posted URL.
            SqlCommand komut = new SqlCommand("UPDATE destek_tablosu SET destek_adi=@destek_adi ,destek_icerigi=@destek_icerigi , destek_linki=@destek_linki , destek_linki_adi=@destek_linki_adi , destek_linki_kodu=@destek_linki_kodu , destek_konusu=@destek_konusu , destek_resmi=@destek_resmi , destek_durumu=@destek_durumu , destek_tarihi=@destek_tarihi , destek_icerik_linki=@destek_icerik_linki  Where destek_id=@destek_id", con);
            komut.Parameters.AddWithValue("@destek_adi", IcerikAdi.Text);
            komut.Parameters.AddWithValue("@destek_icerigi", IcerikAciklamasi.InnerText);
            komut.Parameters.AddWithValue("@destek_linki", linkhedef);
            komut.Parameters.AddWithValue("@destek_linki_adi", IcerikMenusKategorisi.SelectedItem.Text);
            komut.Parameters.AddWithValue("@destek_linki_kodu", IcerikMenusKategorisi.SelectedValue);
            komut.Parameters.AddWithValue("@destek_konusu", IcerikKonusu.Text);
            komut.Parameters.AddWithValue("@destek_resmi", image);
            komut.Parameters.AddWithValue("@destek_durumu", IcerikDurumu.SelectedValue);
            komut.Parameters.AddWithValue("@destek_tarihi", date);
            komut.Parameters.AddWithValue("@destek_icerik_linki", linkdiger);
            komut.Parameters.AddWithValue("@destek_id", Request.QueryString["destek_edit"]);

            komut.ExecuteNonQuery();
            con.Close();

            // The redirect keeps destek_edit, so Page_Load reloads the edit form with the saved
            // values and the updated notice.
            Response.Redirect("destek?destek_edit="+ Request.QueryString["destek_edit"] + "&destek=guncellendi");
        }

        /// <summary>
        /// Adds an FAQ at the position typed in SssSirasi. sonsira becomes one past the highest
        /// ss_sirasi, or stays 0 for an empty table. If a row already holds the typed position,
        /// that row moves to sonsira and the new FAQ takes the position; otherwise the new FAQ is
        /// inserted at the typed position.
        /// </summary>
        protected void ssseklebutton_ServerClick(object sender, EventArgs e)
        {
            string ConnectionStrings = System.Configuration.ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection con = new SqlConnection(ConnectionStrings);

            int sonsira = 0;
            con.Open();
            // Top 1 ordered by ss_sirasi descending gives the highest position, and int.Parse
            // needs that value to be a whole number.
            SqlCommand command = new SqlCommand("select top 1 * from sss_tablosu order by ss_sirasi desc", con);
            SqlDataReader reader = command.ExecuteReader();
            if (reader.Read())
            {
                sonsira = 1 + int.Parse(reader["ss_sirasi"].ToString());
            }
            con.Close();

            int ssiralamasi = 0;
            con.Open();

            SqlCommand sirala = new SqlCommand("Select * From  sss_tablosu Where ss_sirasi=@ss_sirasi", con);
            sirala.Parameters.Add("@ss_sirasi", System.Data.SqlDbType.VarChar).Value = SssSirasi.Text;
            SqlDataReader readersirala = sirala.ExecuteReader();

            // Example with positions 1, 2 and 3 and a request for 2: sonsira is 4, the row at 2
            // moves to 4, and the new FAQ gets 2, leaving 1, 2, 3 and 4.
            if (readersirala.Read())
            {
                ssiralamasi = int.Parse(readersirala["ss_sirasi"].ToString());
                readersirala.Close();
                con.Close();
                con.Open();

                // Every row holding the old position is moved, so two rows that shared it would
                // both end up at sonsira.
                SqlCommand update = new SqlCommand("UPDATE sss_tablosu SET ss_sirasi=@ss_sirasi Where ss_sirasi=@eski_sirasi", con);
                update.Parameters.AddWithValue("@ss_sirasi", sonsira);
                update.Parameters.AddWithValue("@eski_sirasi", SssSirasi.Text);
                update.ExecuteNonQuery();
                con.Close();

                con.Open();

                SqlCommand komut = new SqlCommand("INSERT INTO sss_tablosu (sss_adi, sss_icerik, sss_durum, ss_sirasi)VALUES(@sss_adi, @sss_icerik, @sss_durum, @ss_sirasi)", con);
                komut.Parameters.AddWithValue("@sss_adi", sssbaslik.Text);
                komut.Parameters.AddWithValue("@sss_icerik", sssicerik.InnerText);
                komut.Parameters.AddWithValue("@sss_durum", sssdurumu.SelectedValue);
                komut.Parameters.AddWithValue("@ss_sirasi", ssiralamasi);
                komut.ExecuteNonQuery();
                con.Close();

            }
            else
            {
                con.Close();
                con.Open();
                // With the position free, the typed text is stored as it is for ss_sirasi.
                SqlCommand komut = new SqlCommand("INSERT INTO sss_tablosu (sss_adi, sss_icerik, sss_durum, ss_sirasi)VALUES(@sss_adi, @sss_icerik, @sss_durum, @ss_sirasi)", con);
                komut.Parameters.AddWithValue("@sss_adi", sssbaslik.Text);
                komut.Parameters.AddWithValue("@sss_icerik", sssicerik.InnerText);
                komut.Parameters.AddWithValue("@sss_durum", sssdurumu.SelectedValue);
                komut.Parameters.AddWithValue("@ss_sirasi", SssSirasi.Text);
                komut.ExecuteNonQuery();
                con.Close();
            }
            con.Close();

            // Redirects with eklendi=tamam, which the FAQ form path turns into the added message.
            Response.Redirect("sss-ekle?eklendi=tamam");
        }

        /// <summary>
        /// Saves the FAQ named by sss_edit, using the same position rule as
        /// ssseklebutton_ServerClick. Keeping position 3 when the highest is 5: the lookup finds
        /// the row itself, moves it to 6, and the update puts it back at 3. Choosing 2 instead
        /// moves the row at 2 to 6, the edited FAQ takes 2, and 3 is left free.
        /// </summary>
        protected void sssguncellebutton_ServerClick(object sender, EventArgs e)
        {
            string ConnectionStrings = System.Configuration.ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection con = new SqlConnection(ConnectionStrings);

            int sonsira = 0;
            con.Open();
            SqlCommand command = new SqlCommand("select top 1 * from sss_tablosu order by ss_sirasi desc", con);
            SqlDataReader reader = command.ExecuteReader();
            if (reader.Read())
            {
                sonsira = 1 + int.Parse(reader["ss_sirasi"].ToString());
            }
            con.Close();

            int ssiralamasi = 0;
            con.Open();

            SqlCommand sirala = new SqlCommand("Select * From  sss_tablosu Where ss_sirasi=@ss_sirasi", con);
            sirala.Parameters.Add("@ss_sirasi", System.Data.SqlDbType.VarChar).Value = SssSirasi.Text;
            SqlDataReader readersirala = sirala.ExecuteReader();

            if (readersirala.Read())
            {
                ssiralamasi = int.Parse(readersirala["ss_sirasi"].ToString());
                readersirala.Close();
                con.Close();
                con.Open();

                SqlCommand update = new SqlCommand("UPDATE sss_tablosu SET ss_sirasi=@ss_sirasi Where ss_sirasi=@eski_sirasi", con);
                update.Parameters.AddWithValue("@ss_sirasi", sonsira);
                update.Parameters.AddWithValue("@eski_sirasi", SssSirasi.Text);
                update.ExecuteNonQuery();
                con.Close();

                con.Open();

                SqlCommand komut = new SqlCommand("UPDATE sss_tablosu SET sss_adi=@sss_adi, sss_icerik=@sss_icerik, sss_durum=@sss_durum, ss_sirasi=@ss_sirasi  Where sss_id=@sss_id", con);
                komut.Parameters.AddWithValue("@sss_adi", sssbaslik.Text);
                komut.Parameters.AddWithValue("@sss_icerik", sssicerik.InnerText);
                komut.Parameters.AddWithValue("@sss_durum", sssdurumu.SelectedValue);
                komut.Parameters.AddWithValue("@ss_sirasi", ssiralamasi);
                // The row to update is chosen by sss_edit from the posted URL, which the edit form
                // keeps in its address.
                komut.Parameters.AddWithValue("@sss_id", Request.QueryString["sss_edit"]);
                komut.ExecuteNonQuery();
                con.Close();

            }
            else
            {
                con.Close();
                con.Open();
                SqlCommand komut = new SqlCommand("UPDATE sss_tablosu SET sss_adi=@sss_adi, sss_icerik=@sss_icerik, sss_durum=@sss_durum, ss_sirasi=@ss_sirasi  Where sss_id=@sss_id", con);
                komut.Parameters.AddWithValue("@sss_adi", sssbaslik.Text);
                komut.Parameters.AddWithValue("@sss_icerik", sssicerik.InnerText);
                komut.Parameters.AddWithValue("@sss_durum", sssdurumu.SelectedValue);
                komut.Parameters.AddWithValue("@ss_sirasi", SssSirasi.Text);
                komut.Parameters.AddWithValue("@sss_id", Request.QueryString["sss_edit"]);
                komut.ExecuteNonQuery();
                con.Close();
            }
            con.Close();

            // The redirect keeps sss_edit, so the form reloads in edit mode with the updated
            // notice.
            Response.Redirect("sss-ekle?sss_edit="+ Request.QueryString["sss_edit"] + "&sss=guncellendi");
        }

        /// <summary>
        /// Judges a file by its extension alone. A name with no extension returns false; otherwise
        /// the MIME table is asked about a placeholder name with that extension, and the answer
        /// must start with image/, ignoring case. photo.png maps to image/png and passes, while
        /// report.pdf maps to application/pdf and fails, as do unknown extensions, which map to
        /// application/octet-stream.
        /// </summary>
        private static bool ResimDosyasiMi(string dosyaAdi)
        {
            string uzanti = Path.GetExtension(dosyaAdi);
            if (string.IsNullOrEmpty(uzanti))
            {
                return false;
            }
            return MimeMapping.GetMimeMapping("dosya" + uzanti).StartsWith("image/", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Runs when the position box changes on a postback and only previews the result; nothing
        /// is written. With positions 1 to 4 and 3 typed, it names the FAQ at 3 and says it would
        /// move to 5. With 7 typed, it reports position 7 as free.
        /// </summary>
        protected void SssSirasi_TextChanged(object sender, EventArgs e)
        {
            string ConnectionStrings = System.Configuration.ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection con = new SqlConnection(ConnectionStrings);

            int sonsira=0;
            con.Open();
            SqlCommand command = new SqlCommand("select top 1 * from sss_tablosu order by ss_sirasi desc", con);
            SqlDataReader reader = command.ExecuteReader();
            if (reader.Read())
            {
                sonsira = 1+int.Parse(reader["ss_sirasi"].ToString());
            }
            con.Close();


            con.Open();

            SqlCommand sirala = new SqlCommand("Select * From  sss_tablosu Where ss_sirasi=@ss_sirasi", con);
            sirala.Parameters.Add("@ss_sirasi", System.Data.SqlDbType.VarChar).Value = SssSirasi.Text;
            SqlDataReader readersirala = sirala.ExecuteReader();

            // The preview uses the same lookup and the same sonsira rule as the save handlers, so
            // the position it announces is the one a save would use if nothing changes in between.
            if (readersirala.Read())
            {
                Uyari.Text = "<div class=\"alert alert-success text-center\"><b>"+readersirala["ss_sirasi"].ToString() +".</b>  Sıra <b>"+ readersirala["sss_adi"].ToString()+ "</b>  Adlı İçerikte Kullanılıyor. Eğer Değiştirirseniz bu İçerik "+sonsira.ToString()+". Sıraya Yerleştirilecek</div>";
            }
            else
            {
                Uyari.Text = "<div class=\"alert alert-success text-center\">Bu İçerik Sırası <b>" + SssSirasi.Text+"</b> Adlı Sıra Boşta</div>";
            }
            con.Close();
        }
    }
}
