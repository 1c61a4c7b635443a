/*
 * Code-behind for an admin panel page. One class serves four routes: a growing list of
 * sersat_tablosu rows, an add/edit form for one such row, and list-plus-form screens for the type,
 * brand and group tables. Page_Load picks the section by comparing Request.FilePath, shows its
 * panel, binds repeaters and dropdowns from SQL Server, and runs delete or status-toggle actions
 * requested through query-string flags. The button and search handlers run after Page_Load on a
 * postback; they insert, update or rebind from the posted controls. Every insert, update, delete
 * and toggle ends in Response.Redirect to a URL that carries only result flags, so the browser
 * then makes a fresh GET that shows the change and picks the alert text. Each section and handler
 * builds its own SqlConnection from the "baglanti" connection string and opens and closes it
 * around each command.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;
using System.Data.Sql;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Web.Security;

namespace LorveRia.panel
{
    public partial class servis_satici : System.Web.UI.Page
    {
        /// <summary>
        /// Runs on every request, before any postback event handler of this page, so the click and
        /// TextChanged methods below see the controls as this method left them and can rebind them
        /// afterwards.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Each section runs only when Request.FilePath equals its route exactly, using
            // ordinal, case-sensitive string equality; a path matching none of the four leaves
            // every panel at its markup default.
            if (Request.FilePath == "/panel/servis-ve-satici")
            {
                Servis_Satici_Listesi.Visible = true;
                string connectionString = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                // This one connection serves the whole section and is reopened and closed around
                // each command, so every Open below must meet a closed connection; opening an
                // already open SqlConnection throws InvalidOperationException.
                SqlConnection baglanti = new SqlConnection(connectionString);
                // Rebuilds the raw query as key=value pairs joined by &, leaving off the & only
                // after the key that equals the last entry of AllKeys. For
                // ?islem=tamam&sersat=aktif the result is islem=tamam&sersat=aktif. A key repeated
                // in the URL appears once, with its values joined by commas by the collection.
                string queryString = "";
                // Url Paramaterlerini Tarayıp queryString(string) Değişkeninin içerisine İşlemek
                foreach (string key in Request.QueryString.AllKeys)
                {
                    // En Sondaki Paramatreden Sonra &(ve) işareti koymamak
                    if (Request.QueryString.AllKeys[Request.QueryString.AllKeys.Length - 1] == key)
                    {
                        queryString += key + "=" + Request.QueryString[key].ToString();
                    }
                    // En Sondaki dışındaki Paramateresinin Üstüne &(ve) işareti koyduk
                    else
                    {
                        queryString += key + "=" + Request.QueryString[key].ToString() + "&";
                    }
                }

                int firma = 0;
                if (Request.QueryString["firma"] != null)
                {
                    // Each step of the list is 10 rows: firma=3 asks for the first 30 rows, and no
                    // firma gives 10. int.Parse throws FormatException on a non-numeric value,
                    // before the connection is opened.
                    firma = int.Parse(Request.QueryString["firma"]) * 10;
                }
                else { firma = 10; }
                baglanti.Open();
                // OFFSET 0 with FETCH FIRST n returns rows 1 to n ordered by sersat_id, so each
                // larger step re-reads all earlier rows as well rather than fetching only the next
                // ten.
                SqlCommand kontrol = new SqlCommand("Select * from sersat_tablosu  ORDER BY sersat_id OFFSET 0 ROWS FETCH FIRST " + firma.ToString() + " ROWS ONLY", baglanti);
                try
                {
                    // The reader is the data source, so DataBind must run while the reader and the
                    // connection are still open, and the reader is closed only afterwards. If the
                    // query or the bind throws, the empty catch ends quietly, the repeater has no
                    // items and the loop below does nothing.
                    SqlDataReader oku = kontrol.ExecuteReader();
                    SersatListesi.DataSource = oku;
                    SersatListesi.DataBind();
                    oku.Close();
                }
                catch
                {
                }
                finally
                {
                    baglanti.Close();
                }
                baglanti.Close();



                // Overwritten on every pass of the loop, so afterwards it holds the image, id and
                // name of the last row read; the result alerts further down embed that text.
                string firmaAdi = "";

                // For each rendered row, the row is read again by the id shown in its SersatId
                // label and styled: durum "1" shows Aktif, full opacity and the Pasif label, while
                // any other value, including NULL which ToString turns into "", shows Pasif, half
                // opacity and the Aktif label. So each row shows the label of the state it is not
                // in.
                foreach (RepeaterItem item in SersatListesi.Items)
                {
                    System.Web.UI.WebControls.Label SersatId = (System.Web.UI.WebControls.Label)item.FindControl("SersatId");
                    System.Web.UI.WebControls.Label SersatDurumu = (System.Web.UI.WebControls.Label)item.FindControl("SersatDurumu");
                    System.Web.UI.WebControls.Label Aktif = (System.Web.UI.WebControls.Label)item.FindControl("aktif");
                    System.Web.UI.WebControls.Label Pasif = (System.Web.UI.WebControls.Label)item.FindControl("pasif");
                    HtmlControl TableKontrol = (HtmlControl)item.FindControl("TableKontrol");

                    // One open, one query and one close per listed item; with 30 rows shown this
                    // is 30 extra round trips. The Close at the bottom of each pass is what lets
                    // this Open succeed on the next pass.
                    baglanti.Open();
                    SqlCommand sGetir = new SqlCommand("Select * From sersat_tablosu Where sersat_id=@sersat_id", baglanti);
                    sGetir.Parameters.Add("@sersat_id", SqlDbType.VarChar).Value = SersatId.Text;
                    SqlDataReader sGTR = sGetir.ExecuteReader();
                    if (sGTR.Read())
                    {
                        string ListesiResim = "";
                        ListesiResim = sGTR["sersat_resim"].ToString();
                        // Only the name passes through HtmlEncode. Example: image
                        // ../img/teknikservis.jpg, id 7 and name A&B give an img tag followed by 7
                        // ID'li <b>A&amp;B</b> Firması.
                        firmaAdi = "<img src=\"" + ListesiResim + "\" height=\"45\"/> " + sGTR["sersat_id"].ToString() + "  ID'li <b>" + HttpUtility.HtmlEncode(sGTR["sersat_adi"].ToString()) + "</b>  Firması";

                        if (sGTR["sersat_durum"].ToString() == "1")
                        {
                            SersatDurumu.Text = "Aktif";
                            Pasif.Visible = true;
                            TableKontrol.Style.Add("opacity", "1");
                        }
                        else
                        {
                            SersatDurumu.Text = "Pasif";
                            Aktif.Visible = true;
                            TableKontrol.Style.Add("opacity", "0.5");
                        }
                    }

                    baglanti.Close();
                }


                // The checks run in order and each overwrites Uyari, so if both sersat and silme
                // are present the Firma Silindi text wins. These flags come from the redirects at
                // the end of this section.
                if (Request.QueryString["islem"] == "tamam")
                {

                    if (Request.QueryString["sersat"] == "aktif")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">" + firmaAdi + " Aktif Edildi!</div>";
                    }

                    if (Request.QueryString["sersat"] == "pasif")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">" + firmaAdi + " Pasif Edildi!</div>";
                    }
                    if (Request.QueryString["silme"] == "tamam")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\"> Firma Silindi </div>";
                    }
                
                }





                //Firma Silme Sayfası (Query) Aracılığıyla
                if (Request.QueryString["sil"] == "sersatsil")
                {

                    //SQL Veri Tabanındaki İlgili Firmayı Silen Query Yazılıyor...
                    string sersat_id = Request.QueryString["sersat_sil"];
                    //Silme İşlemini yapan SQL Komutu Yazılıyor ..

                    SqlCommand silinec = new SqlCommand("DELETE FROM sersat_tablosu WHERE sersat_id=@sersat_id ", baglanti);
                    // Runs for sil=sersatsil with the row id in sersat_sil. AddWithValue sends the
                    // query-string text as the parameter value; a missing sersat_sil leaves the
                    // value null, and SqlClient then rejects the command as if the parameter had
                    // not been supplied.
                    silinec.Parameters.AddWithValue("@sersat_id", sersat_id);
                    baglanti.Open();
                    silinec.ExecuteNonQuery();
                    baglanti.Close();
                    // Response.Redirect ends this request, so no later block runs. The new URL has
                    // no sil key, so a refresh of the result page does not delete again; on this
                    // route silme=tamam is read only as an alert flag.
                    Response.Redirect("servis-ve-satici?islem=tamam&silme=tamam");
                }

                // Pasif Etme Sayfası (Query) Aracılığıyla
                if (Request.QueryString["pasif"] == "tamam")
                {
                    // pasif=tamam with sersat_id sets durum to 0. The repeater above was bound
                    // before this update, and the redirect makes the browser fetch the list again
                    // so it shows the new state.
                    string SERSAT_ID = Request.QueryString["sersat_id"];

                    baglanti.Open();
                    SqlCommand pasifEt = new SqlCommand("UPDATE sersat_tablosu SET sersat_durum=@sersat_durum Where sersat_id=@sersat_id", baglanti);
                    pasifEt.Parameters.AddWithValue("@sersat_durum", 0);
                    pasifEt.Parameters.AddWithValue("@sersat_id", SERSAT_ID);
                    pasifEt.ExecuteNonQuery();
                    baglanti.Close();
                    Response.Redirect("servis-ve-satici?islem=tamam&sersat=pasif");
                }

                // Aktif Etme Sayfası (Query) Aracılığıyla
                if (Request.QueryString["aktif"] == "tamam")
                {
                    // Same as the block above with durum 1. If a URL carried both pasif and aktif
                    // flags, the pasif block redirects first and this one never runs.
                    string SERSAT_ID = Request.QueryString["sersat_id"];

                    baglanti.Open();
                    SqlCommand aktifEt = new SqlCommand("UPDATE sersat_tablosu SET sersat_durum=@sersat_durum Where sersat_id=@sersat_id", baglanti);
                    aktifEt.Parameters.AddWithValue("@sersat_durum", 1);
                    aktifEt.Parameters.AddWithValue("@sersat_id", SERSAT_ID);
                    aktifEt.ExecuteNonQuery();
                    baglanti.Close();
                    Response.Redirect("servis-ve-satici?islem=tamam&sersat=aktif");
                }
            }

            // Add and edit share this route: without sersat_id in the query the form adds a new
            // row, with it the form is filled for editing that row.
            if (Request.FilePath == "/panel/servis-satici-ekle")
            {

                Servis_Satici_Listesi.Visible = false;
                Servis_Satici_Ekle.Visible = true;

                // islem=tamam arrives from the redirect at the end of
                // ServisSaticiEkle_ServerClick.
                if (Request.QueryString["islem"] == "tamam")
                {
                    Uyari.Text = "<div class=\"alert alert-success text-center\">Servis & Satıcı Başarıyla Eklendi!</div>";
                }

                string connectionString = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                SqlConnection baglanti = new SqlConnection(connectionString);

                // The dropdowns are bound only on the first GET. On a postback their items and the
                // posted selection come back from view state, and binding again here, which runs
                // before the click handlers, would replace the items and lose the choice those
                // handlers read through SelectedItem.
                if (!IsPostBack)
                {
                    // Tip Select Bağlantısı
                    SqlCommand tip = new SqlCommand("Select sersat_tip_kod, sersat_tip_adi from sersat_tip_tablosu Where sersat_tip_durum=1", baglanti);
                    // Only types with sersat_tip_durum=1 are offered, so a passive type is absent
                    // from this list. The option value is sersat_tip_kod, which the handlers store
                    // in sersat_tip_kodu and the edit block uses to select the option again.
                    try
                    {
                        baglanti.Open();
                        SqlDataReader oku = tip.ExecuteReader();
                        ServisSaticiTip.DataSource = oku;
                        ServisSaticiTip.DataValueField = "sersat_tip_kod";
                        ServisSaticiTip.DataTextField = "sersat_tip_adi";
                        ServisSaticiTip.DataBind();
                        oku.Close();
                    }
                    catch
                    {
                    }
                    baglanti.Close();
                }

                if (!IsPostBack)
                {
                    // Grup Select Bağlantısı
                    SqlCommand grup = new SqlCommand("Select sersat_grup_kodu, sersat_grup_adi from sersat_grup_tablosu Where sersat_grup_durum=1", baglanti);
                    // The group table feeds the ServisSaticiYetkili dropdown; only active groups
                    // appear, valued by sersat_grup_kodu, which is stored as
                    // sersat_yetkili_durumu_id.
                    try
                    {
                        baglanti.Open();
                        SqlDataReader oku = grup.ExecuteReader();
                        ServisSaticiYetkili.DataSource = oku;
                        ServisSaticiYetkili.DataValueField = "sersat_grup_kodu";
                        ServisSaticiYetkili.DataTextField = "sersat_grup_adi";
                        ServisSaticiYetkili.DataBind();
                        oku.Close();
                    }
                    catch
                    {

                    }
                    baglanti.Close();
                }


                if (!IsPostBack)
                {
                    // The same province query runs twice because a SqlDataReader can be read
                    // through only once, so each of the two province dropdowns needs its own
                    // reader.
                    SqlCommand il = new SqlCommand("Select id, sehir from iller", baglanti);
                    try
                    {
                        baglanti.Open();
                        SqlDataReader oku = il.ExecuteReader();
                        ServisSaticiIl.DataSource = oku;
                        ServisSaticiIl.DataValueField = "id";
                        ServisSaticiIl.DataTextField = "sehir";
                        ServisSaticiIl.DataBind();
                        oku.Close();
                    }
                    catch
                    {

                    }
                    baglanti.Close();
                }
                if (!IsPostBack)
                {
                    // Second read for the display province list. It holds the same ids and names
                    // as ServisSaticiIl, but its choice is saved separately in the
                    // sersat_gosterilecek_il columns.
                    SqlCommand il = new SqlCommand("Select id, sehir from iller", baglanti);
                    try
                    {
                        baglanti.Open();
                        SqlDataReader oku = il.ExecuteReader();
                        ServisSaticiGosterilecekIl.DataSource = oku;
                        ServisSaticiGosterilecekIl.DataValueField = "id";
                        ServisSaticiGosterilecekIl.DataTextField = "sehir";
                        ServisSaticiGosterilecekIl.DataBind();
                        oku.Close();
                    }
                    catch
                    {

                    }
                    baglanti.Close();
                }

                // Servis Sunan Markalar Inputu

                if (!IsPostBack)
                {
                    // Marka Select Bağlantısı
                    SqlCommand marka = new SqlCommand("Select sersat_marka_kodu, sersat_marka_adi from sersat_marka_tablosu Where sersat_marka_durumu=1", baglanti);
                    // Only brands with sersat_marka_durumu=1 are offered; the option value is
                    // sersat_marka_kodu.
                    try
                    {
                        baglanti.Open();
                        SqlDataReader oku = marka.ExecuteReader();
                        ServisSaticiMarka.DataSource = oku;
                        ServisSaticiMarka.DataValueField = "sersat_marka_kodu";
                        ServisSaticiMarka.DataTextField = "sersat_marka_adi";
                        ServisSaticiMarka.DataBind();
                        oku.Close();
                    }
                    catch
                    {
                    }
                    baglanti.Close();
                }





                // Serivs ve Sayfası Düzenleme Sayfasına Atandıktan Sonra Burası Çalısacak
                if (!IsPostBack && Request.QueryString["sersat_id"] != null)
                {
                    // Edit mode swaps the visible button so the postback goes to
                    // ServisSaticiGuncelle_ServerClick, which reads the same sersat_id from the
                    // query string. This block runs only on the first GET; on a postback the
                    // controls keep what the user typed.
                    ServisSaticiEkle.Visible = false;
                    ServisSaticiGuncelle.Visible = true;

                    // guncellendi comes from the redirect at the end of
                    // ServisSaticiGuncelle_ServerClick back to this same edit URL.
                    if (Request.QueryString["sersat"] == "guncellendi")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Servis & Satıcı Başarıyla Güncellendi!</div>";
                    }


                    baglanti.Open();
                    SqlCommand sGetir = new SqlCommand("Select * From sersat_tablosu Where sersat_id=@sersat_id", baglanti);
                    sGetir.Parameters.Add("@sersat_id", SqlDbType.VarChar).Value = Request.QueryString["sersat_id"];
                    SqlDataReader sGTR = sGetir.ExecuteReader();
                    if (sGTR.Read())
                    {
                        ServisAdi.Text = sGTR["sersat_adi"].ToString();
                        ServisTelefon.Text = sGTR["sersat_telefon"].ToString();
                        ServisSaticiAdres.InnerText = sGTR["sersat_adres"].ToString();
                        // The dropdowns are matched by the stored code and id columns, such as
                        // sersat_tip_kodu, not by the text columns that are saved on the row as
                        // well.
                        ServisSaticiYetkili.SelectedValue = sGTR["sersat_yetkili_durumu_id"].ToString();
                        ServisSaticiMarka.SelectedValue = sGTR["sersat_marka_kodu"].ToString();
                        ServisSaticiTip.SelectedValue = sGTR["sersat_tip_kodu"].ToString();
                        ServisSaticiDurum.SelectedValue = sGTR["sersat_durum"].ToString();
                        ServisSaticiIl.SelectedValue = sGTR["sersat_il_id"].ToString();
                        ServisSaticiIlce.SelectedValue = sGTR["sersat_ilce_id"].ToString();
                        ServisSaticiGosterilecekIl.SelectedValue = sGTR["sersat_gosterilecek_il_id"].ToString();
                        ServisSaticiMaps.Text = sGTR["sersat_google_maps"].ToString();
                        // The stored relative image path becomes the CSS background of the preview
                        // element, so an upload saved by the handlers shows here on the next GET.
                        ResimBackground.Style.Add("background-image", "url(" + sGTR["sersat_resim"].ToString() + ")");

                    }
                    sGTR.Close();
                    baglanti.Close();

                }
            }

            if (Request.FilePath == "/panel/servis-satici-tipi-ekle")
            {
                Servis_Satici_Listesi.Visible = false;
                Tip_Ekle.Visible = true;
                string connectionString = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                SqlConnection baglanti = new SqlConnection(connectionString);

                // Tip Listeleme Sayfası Repeater Açılımı
                baglanti.Open();
                // Unfiltered, so passive types are listed too, unlike the type dropdown on the
                // add/edit form, which shows only active ones.
                SqlCommand TipListeleme = new SqlCommand("SELECT * FROM sersat_tip_tablosu", baglanti);
                try
                {
                    SqlDataReader TipListe;
                    TipListe = TipListeleme.ExecuteReader();
                    TipRepet.DataSource = TipListe;
                    TipRepet.DataBind();
                    TipListe.Close();

                }
                catch
                {

                }
                finally
                {
                    baglanti.Close();
                }
                baglanti.Close();

                // Same styling as the main list, keyed by sersat_tip_id from the TipId label. A
                // passive type also hides its TipSilme control, so deletion is offered only on
                // rows that are active.
                foreach (RepeaterItem item in TipRepet.Items)
                {
                    System.Web.UI.WebControls.Label Aktif = (System.Web.UI.WebControls.Label)item.FindControl("aktif");
                    System.Web.UI.WebControls.Label Pasif = (System.Web.UI.WebControls.Label)item.FindControl("pasif");
                    System.Web.UI.WebControls.Label TipDurumu = (System.Web.UI.WebControls.Label)item.FindControl("TipDurumu");
                    System.Web.UI.WebControls.Label TipId = (System.Web.UI.WebControls.Label)item.FindControl("TipId");
                    HtmlControl TableKontrol = (HtmlControl)item.FindControl("TipListesi");
                    System.Web.UI.WebControls.Label TipSilme = (System.Web.UI.WebControls.Label)item.FindControl("TipSilme");
                    baglanti.Open();
                    SqlCommand TipGetir = new SqlCommand("Select * From  sersat_tip_tablosu Where sersat_tip_id=@sersat_tip_id", baglanti);
                    TipGetir.Parameters.Add("@sersat_tip_id", SqlDbType.VarChar).Value = TipId.Text;
                    SqlDataReader oku = TipGetir.ExecuteReader();
                    if (oku.Read())
                    {
                        if (oku["sersat_tip_durum"].ToString() == "1")
                        {
                            TipDurumu.Text = "Aktif";
                            Pasif.Visible = true;
                            TableKontrol.Style.Add("opacity", "1");
                        }
                        else
                        {
                            TipDurumu.Text = "Pasif";
                            Aktif.Visible = true;
                            TableKontrol.Style.Add("opacity", "0.5");
                            TipSilme.Visible = false;
                        }
                        oku.Close();
                    }
                    baglanti.Close();
                }

                // Tip Düzenleme Sayfasına Atandıktan Sonra Burası Çalısacak
                if (Request.QueryString["tip_edit"] != null && !IsPostBack)
                {
                    // tip_edit holds a sersat_tip_id. On the first GET the form switches to update
                    // mode and TipAdi is filled; on the postback the typed name is kept for
                    // TipGuncelle_ServerClick.
                    TipEkle.Visible = false;
                    TipGuncelle.Visible = true;
                    baglanti.Open();
                    SqlCommand TipGetir = new SqlCommand("Select * From  sersat_tip_tablosu Where sersat_tip_id=@sersat_tip_id", baglanti);
                    TipGetir.Parameters.Add("@sersat_tip_id", SqlDbType.VarChar).Value = Request.QueryString["tip_edit"];
                    SqlDataReader oku = TipGetir.ExecuteReader();
                    if (oku.Read())
                    {
                        TipAdi.Text = oku["sersat_tip_adi"].ToString();
                        oku.Close();
                    }
                    baglanti.Close();
                }

                // Uyari first gets the added message, then any tip flag overwrites it. islem=tamam
                // alone, as sent by TipEkle_ServerClick, keeps the added text;
                // islem=tamam&tip=pasif ends with Tip Pasif.
                if (Request.QueryString["islem"] == "tamam")
                {
                    Uyari.Text = "<div class=\"alert alert-success text-center\">Tip Başarıyla Eklendi!</div>";

                    if (Request.QueryString["tip"] == "pasif")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">Tip Pasif !</div>";
                    }

                    if (Request.QueryString["tip"] == "aktif")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Tip Aktif !</div>";
                    }

                    if (Request.QueryString["tip"] == "silme")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">Tip Silindi !</div>";
                    }

                    if (Request.QueryString["tip"] == "guncellendi")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Tip Güncellendi !</div>";
                    }
                }

                // Tip Silme Sayfası (Query) Aracılığıyla
                if (Request.QueryString["silme"] == "tamam")
                {
                    // SQL Veri Tabanındaki İlgili Tipi Silen Query Yazılıyor...
                    string tip_id = Request.QueryString["tip_sil"];
                    // Silme İşlemini yapan SQL Komutu Yazılıyor ..
                    SqlCommand silinec = new SqlCommand("DELETE FROM sersat_tip_tablosu WHERE sersat_tip_id=@sersat_tip_id ", baglanti);
                    // silme=tamam with tip_sil deletes by sersat_tip_id. The redirect carries
                    // tip=silme in place of silme, so reloading the result page does not delete
                    // again.
                    silinec.Parameters.AddWithValue("@sersat_tip_id", tip_id);
                    baglanti.Open();
                    silinec.ExecuteNonQuery();
                    baglanti.Close();
                    Response.Redirect("servis-satici-tipi-ekle?islem=tamam&tip=silme");
                }


                // Pasif Etme Sayfası (Query) Aracılığıyla
                if (Request.QueryString["pasif"] == "tamam")
                {
                    // The status toggles take the row id from tip_id and write sersat_tip_durum; a
                    // type set to 0 drops out of the type dropdown on the add/edit form.
                    string TIP_ID = Request.QueryString["tip_id"];

                    baglanti.Open();
                    SqlCommand pasifEt = new SqlCommand("UPDATE sersat_tip_tablosu SET sersat_tip_durum=@sersat_tip_durum Where sersat_tip_id=@sersat_tip_id", baglanti);
                    pasifEt.Parameters.AddWithValue("@sersat_tip_durum", 0);
                    pasifEt.Parameters.AddWithValue("@sersat_tip_id", TIP_ID);
                    pasifEt.ExecuteNonQuery();
                    baglanti.Close();
                    Response.Redirect("servis-satici-tipi-ekle?islem=tamam&tip=pasif");
                }

                // Aktif Etme Sayfası (Query) Aracılığıyla
                if (Request.QueryString["aktif"] == "tamam")
                {
                    // Same as the block above with durum 1; pasif is checked first when both flags
                    // are present.
                    string TIP_ID = Request.QueryString["tip_id"];

                    baglanti.Open();
                    SqlCommand aktifEt = new SqlCommand("UPDATE sersat_tip_tablosu SET sersat_tip_durum=@sersat_tip_durum Where sersat_tip_id=@sersat_tip_id", baglanti);
                    aktifEt.Parameters.AddWithValue("@sersat_tip_durum", 1);
                    aktifEt.Parameters.AddWithValue("@sersat_tip_id", TIP_ID);
                    aktifEt.ExecuteNonQuery();
                    baglanti.Close();
                    Response.Redirect("servis-satici-tipi-ekle?islem=tamam&tip=aktif");
                }
            }



            if (Request.FilePath == "/panel/servis-satici-marka-ekle")
            {
                Servis_Satici_Listesi.Visible = false;
                Marka_Ekle.Visible = true;
                string connectionString = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                SqlConnection baglanti = new SqlConnection(connectionString);

                // Marka Listeleme Sayfası Repeater Açılımı
                baglanti.Open();
                // Brand section, built like the type section: every row of sersat_marka_tablosu is
                // listed whatever its sersat_marka_durumu.
                SqlCommand MarkaListeleme = new SqlCommand("SELECT * FROM sersat_marka_tablosu", baglanti);
                try
                {
                    SqlDataReader MarkaListe;
                    MarkaListe = MarkaListeleme.ExecuteReader();
                    MarkaRepet.DataSource = MarkaListe;
                    MarkaRepet.DataBind();
                    MarkaListe.Close();

                }
                catch
                {

                }
                finally
                {
                    baglanti.Close();
                }
                baglanti.Close();

                // Styling keyed by sersat_marka_id from the MarkaId label; a passive brand also
                // hides MarkaSilme, so only active brands offer deletion.
                foreach (RepeaterItem item in MarkaRepet.Items)
                {
                    System.Web.UI.WebControls.Label Aktif = (System.Web.UI.WebControls.Label)item.FindControl("aktif");
                    System.Web.UI.WebControls.Label Pasif = (System.Web.UI.WebControls.Label)item.FindControl("pasif");
                    System.Web.UI.WebControls.Label MarkaDurumu = (System.Web.UI.WebControls.Label)item.FindControl("MarkaDurumu");
                    System.Web.UI.WebControls.Label MarkaId = (System.Web.UI.WebControls.Label)item.FindControl("MarkaId");
                    HtmlControl TableKontrol = (HtmlControl)item.FindControl("MarkaListesi");
                    System.Web.UI.WebControls.Label MarkaSilme = (System.Web.UI.WebControls.Label)item.FindControl("MarkaSilme");
                    baglanti.Open();
                    SqlCommand MarkaGetir = new SqlCommand("Select * From  sersat_marka_tablosu Where sersat_marka_id=@sersat_marka_id", baglanti);
                    MarkaGetir.Parameters.Add("@sersat_marka_id", SqlDbType.VarChar).Value = MarkaId.Text;
                    SqlDataReader oku = MarkaGetir.ExecuteReader();
                    if (oku.Read())
                    {
                        if (oku["sersat_marka_durumu"].ToString() == "1")
                        {
                            MarkaDurumu.Text = "Aktif";
                            Pasif.Visible = true;
                            TableKontrol.Style.Add("opacity", "1");
                        }
                        else
                        {
                            MarkaDurumu.Text = "Pasif";
                            Aktif.Visible = true;
                            TableKontrol.Style.Add("opacity", "0.5");
                            MarkaSilme.Visible = false;
                        }
                        oku.Close();
                    }
                    baglanti.Close();
                }

                // Marka Düzenleme Sayfasına Atandıktan Sonra Burası Çalısacak
                if (Request.QueryString["marka_edit"] != null && !IsPostBack)
                {
                    // marka_edit carries sersat_marka_id; only the name is loaded here, and
                    // MarkaGuncelle_ServerClick updates only the name.
                    MarkaEkle.Visible = false;
                    MarkaGuncelle.Visible = true;
                    baglanti.Open();
                    SqlCommand MarkaGetir = new SqlCommand("Select * From  sersat_marka_tablosu Where sersat_marka_id=@sersat_marka_id", baglanti);
                    MarkaGetir.Parameters.Add("@sersat_marka_id", SqlDbType.VarChar).Value = Request.QueryString["marka_edit"];
                    SqlDataReader oku = MarkaGetir.ExecuteReader();
                    if (oku.Read())
                    {
                        MarkaAdi.Text = oku["sersat_marka_adi"].ToString();
                        oku.Close();
                    }
                    baglanti.Close();
                }

                // Same overwrite order as the type alerts, keyed by the marka flag: the added text
                // stays unless a marka value replaces it.
                if (Request.QueryString["islem"] == "tamam")
                {
                    Uyari.Text = "<div class=\"alert alert-success text-center\">Marka Başarıyla Eklendi!</div>";

                    if (Request.QueryString["marka"] == "pasif")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">Marka Pasif !</div>";
                    }

                    if (Request.QueryString["marka"] == "aktif")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Marka Aktif !</div>";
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

                // Marka Silme Sayfası (Query) Aracılığıyla
                if (Request.QueryString["silme"] == "tamam")
                {
                    // SQL Veri Tabanındaki İlgili Markayı Silen Query Yazılıyor...
                    string marka_id = Request.QueryString["marka_sil"];
                    // Silme İşlemini yapan SQL Komutu Yazılıyor ..
                    SqlCommand silinec = new SqlCommand("DELETE FROM sersat_marka_tablosu WHERE sersat_marka_id=@sersat_marka_id ", baglanti);
                    // Deletes by the id in marka_sil; the redirect replaces silme with
                    // marka=silme, so a refresh does not repeat the delete.
                    silinec.Parameters.AddWithValue("@sersat_marka_id", marka_id);
                    baglanti.Open();
                    silinec.ExecuteNonQuery();
                    baglanti.Close();
                    Response.Redirect("servis-satici-marka-ekle?islem=tamam&marka=silme");
                }


                // Pasif Etme Sayfası (Query) Aracılığıyla
                if (Request.QueryString["pasif"] == "tamam")
                {
                    // The toggles read marka_id; note that the status column here is
                    // sersat_marka_durumu, not a durum column like the other tables.
                    string MARKA_ID = Request.QueryString["marka_id"];

                    baglanti.Open();
                    SqlCommand pasifEt = new SqlCommand("UPDATE sersat_marka_tablosu SET sersat_marka_durumu=@sersat_marka_durumu Where sersat_marka_id=@sersat_marka_id", baglanti);
                    pasifEt.Parameters.AddWithValue("@sersat_marka_durumu", 0);
                    pasifEt.Parameters.AddWithValue("@sersat_marka_id", MARKA_ID);
                    pasifEt.ExecuteNonQuery();
                    baglanti.Close();
                    Response.Redirect("servis-satici-marka-ekle?islem=tamam&marka=pasif");
                }

                // Aktif Etme Sayfası (Query) Aracılığıyla
                if (Request.QueryString["aktif"] == "tamam")
                {
                    string MARKA_ID = Request.QueryString["marka_id"];

                    baglanti.Open();
                    SqlCommand aktifEt = new SqlCommand("UPDATE sersat_marka_tablosu SET sersat_marka_durumu=@sersat_marka_durumu Where sersat_marka_id=@sersat_marka_id", baglanti);
                    aktifEt.Parameters.AddWithValue("@sersat_marka_durumu", 1);
                    aktifEt.Parameters.AddWithValue("@sersat_marka_id", MARKA_ID);
                    aktifEt.ExecuteNonQuery();
                    baglanti.Close();
                    Response.Redirect("servis-satici-marka-ekle?islem=tamam&marka=aktif");
                }
            }

            if (Request.FilePath == "/panel/servis-satici-grup-ekle")
            {
                Servis_Satici_Listesi.Visible = false;
                Grup_Ekle.Visible = true;
                string connectionString = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                SqlConnection baglanti = new SqlConnection(connectionString);

                // Grup Listeleme Sayfası Repeater Açılımı
                baglanti.Open();
                // Group section on sersat_grup_tablosu, same pattern as types and brands; active
                // rows of this table fill ServisSaticiYetkili on the add/edit form.
                SqlCommand GrupListeleme = new SqlCommand("SELECT * FROM sersat_grup_tablosu", baglanti);
                try
                {
                    SqlDataReader GrupListe;
                    GrupListe = GrupListeleme.ExecuteReader();
                    GrupRepet.DataSource = GrupListe;
                    GrupRepet.DataBind();
                    GrupListe.Close();

                }
                catch
                {

                }
                finally
                {
                    baglanti.Close();
                }
                baglanti.Close();

                // Styling keyed by sersat_grup_id from the GrupId label; a passive group also
                // hides GrupSilme.
                foreach (RepeaterItem item in GrupRepet.Items)
                {
                    System.Web.UI.WebControls.Label Aktif = (System.Web.UI.WebControls.Label)item.FindControl("aktif");
                    System.Web.UI.WebControls.Label Pasif = (System.Web.UI.WebControls.Label)item.FindControl("pasif");
                    System.Web.UI.WebControls.Label GrupDurumu = (System.Web.UI.WebControls.Label)item.FindControl("GrupDurumu");
                    System.Web.UI.WebControls.Label GrupId = (System.Web.UI.WebControls.Label)item.FindControl("GrupId");
                    HtmlControl TableKontrol = (HtmlControl)item.FindControl("GrupListesi");
                    System.Web.UI.WebControls.Label GrupSilme = (System.Web.UI.WebControls.Label)item.FindControl("GrupSilme");
                    baglanti.Open();
                    SqlCommand GrupGetir = new SqlCommand("Select * From  sersat_grup_tablosu Where sersat_grup_id=@sersat_grup_id", baglanti);
                    GrupGetir.Parameters.Add("@sersat_grup_id", SqlDbType.VarChar).Value = GrupId.Text;
                    SqlDataReader oku = GrupGetir.ExecuteReader();
                    if (oku.Read())
                    {
                        if (oku["sersat_grup_durum"].ToString() == "1")
                        {
                            GrupDurumu.Text = "Aktif";
                            Pasif.Visible = true;
                            TableKontrol.Style.Add("opacity", "1");
                        }
                        else
                        {
                            GrupDurumu.Text = "Pasif";
                            Aktif.Visible = true;
                            TableKontrol.Style.Add("opacity", "0.5");
                            GrupSilme.Visible = false;
                        }
                        oku.Close();
                    }
                    baglanti.Close();
                }

                // Grup Düzenleme Sayfasına Atandıktan Sonra Burası Çalısacak
                if (Request.QueryString["grup_edit"] != null && !IsPostBack)
                {
                    // grup_edit carries the sersat_grup_id that GrupGuncelle_ServerClick later
                    // reads from the same query string.
                    GrupEkle.Visible = false;
                    GrupGuncelle.Visible = true;
                    baglanti.Open();
                    SqlCommand GrupGetir = new SqlCommand("Select * From  sersat_grup_tablosu Where sersat_grup_id=@sersat_grup_id", baglanti);
                    GrupGetir.Parameters.Add("@sersat_grup_id", SqlDbType.VarChar).Value = Request.QueryString["grup_edit"];
                    SqlDataReader oku = GrupGetir.ExecuteReader();
                    if (oku.Read())
                    {
                        GrupAdi.Text = oku["sersat_grup_adi"].ToString();
                        oku.Close();
                    }
                    baglanti.Close();
                }

                // Same overwrite order as the other alert blocks, keyed by the grup flag.
                if (Request.QueryString["islem"] == "tamam")
                {
                    Uyari.Text = "<div class=\"alert alert-success text-center\">Grup Başarıyla Eklendi!</div>";

                    if (Request.QueryString["grup"] == "pasif")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">Grup Pasif !</div>";
                    }

                    if (Request.QueryString["grup"] == "aktif")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Grup Aktif !</div>";
                    }

                    if (Request.QueryString["grup"] == "silme")
                    {
                        Uyari.Text = "<div class=\"alert alert-danger text-center\">Grup Silindi !</div>";
                    }

                    if (Request.QueryString["grup"] == "guncellendi")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Grup Güncellendi !</div>";
                    }
                }

                // Grup Silme Sayfası (Query) Aracılığıyla
                if (Request.QueryString["silme"] == "tamam")
                {
                    // SQL Veri Tabanındaki İlgili Grubu Silen Query Yazılıyor...
                    string grup_id = Request.QueryString["grup_sil"];
                    // Silme İşlemini yapan SQL Komutu Yazılıyor ..
                    SqlCommand silinec = new SqlCommand("DELETE FROM sersat_grup_tablosu WHERE sersat_grup_id=@sersat_grup_id ", baglanti);
                    // Deletes by the id in grup_sil; the redirect drops the silme key so the
                    // result page does not delete again.
                    silinec.Parameters.AddWithValue("@sersat_grup_id", grup_id);
                    baglanti.Open();
                    silinec.ExecuteNonQuery();
                    baglanti.Close();
                    Response.Redirect("servis-satici-grup-ekle?islem=tamam&grup=silme");
                }


                // Pasif Etme Sayfası (Query) Aracılığıyla
                if (Request.QueryString["pasif"] == "tamam")
                {
                    // The toggles read grup_id and write sersat_grup_durum, which also decides
                    // whether the group is offered in ServisSaticiYetkili.
                    string GRUP_ID = Request.QueryString["grup_id"];

                    baglanti.Open();
                    SqlCommand pasifEt = new SqlCommand("UPDATE sersat_grup_tablosu SET sersat_grup_durum=@sersat_grup_durum Where sersat_grup_id=@sersat_grup_id", baglanti);
                    pasifEt.Parameters.AddWithValue("@sersat_grup_durum", 0);
                    pasifEt.Parameters.AddWithValue("@sersat_grup_id", GRUP_ID);
                    pasifEt.ExecuteNonQuery();
                    baglanti.Close();
                    Response.Redirect("servis-satici-grup-ekle?islem=tamam&grup=pasif");
                }

                // Aktif Etme Sayfası (Query) Aracılığıyla
                if (Request.QueryString["aktif"] == "tamam")
                {
                    string GRUP_ID = Request.QueryString["grup_id"];

                    baglanti.Open();
                    SqlCommand aktifEt = new SqlCommand("UPDATE sersat_grup_tablosu SET sersat_grup_durum=@sersat_grup_durum Where sersat_grup_id=@sersat_grup_id", baglanti);
                    aktifEt.Parameters.AddWithValue("@sersat_grup_durum", 1);
                    aktifEt.Parameters.AddWithValue("@sersat_grup_id", GRUP_ID);
                    aktifEt.ExecuteNonQuery();
                    baglanti.Close();
                    Response.Redirect("servis-satici-grup-ekle?islem=tamam&grup=aktif");
                }
            }
        }
        /// <summary>
        /// Inserts one sersat_tablosu row from the form and redirects to a fresh GET. SelectedItem
        /// of a dropdown with no items is null, and reading .Text or .Value on it then throws
        /// NullReferenceException before anything is written.
        /// </summary>
        protected void ServisSaticiEkle_ServerClick(object sender, EventArgs e)
        {
            string connectionString = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglanti = new SqlConnection(connectionString);
            // A 9-digit code from the clock: Ticks count 100 ns, so dividing by 10 gives
            // microseconds, % 1000000000 keeps the last nine digits and d9 pads with zeros.
            // Example: Ticks 638000000012345678 gives 63800000001234567, then 1234567, then
            // "001234567". The value repeats every 1000 seconds.
            string randomstring = string.Format("{0:d9}", (DateTime.Now.Ticks / 10) % 1000000000);
            // The GUID names the saved file, so two uploads with the same original file name land
            // in different files.
            string uniqueid = Guid.NewGuid().ToString();
            string pathtosave = "";

            // Resim Ekleme 
            if (ServisResimUp.HasFile && ResimDosyasiMi(ServisResimUp.FileName))
            {
                // Only the extension of the uploaded name is kept. The file goes to the folder
                // mapped from ../img/servissaticiresim/ relative to this page, and the same
                // relative path is stored, which the list pages put into an img src.
                ServisResimUp.SaveAs(Server.MapPath("../img/servissaticiresim/") + uniqueid + Path.GetExtension(ServisResimUp.FileName));
                pathtosave = "../img/servissaticiresim/" + uniqueid + Path.GetExtension(ServisResimUp.FileName);
            }
            else if (ServisSaticiTip.SelectedItem.Value == "435032544")
            {
                // With no accepted upload the image falls back to a default picked by the selected
                // type's value: that one type code gets tekniksatici.jpg, every other type gets
                // teknikservis.jpg.
                pathtosave = "../img/tekniksatici.jpg";
            }
            else { pathtosave = "../img/teknikservis.jpg"; }



            // Ekleme işlemi
            baglanti.Open();
            // Both the display text and the code of each dropdown are stored. Later renames in the
            // type, brand or group tables change only those tables, so text already copied here
            // stays as it was.
            SqlCommand ekle = new SqlCommand("INSERT INTO sersat_tablosu ( sersat_kod , sersat_adi , sersat_resim , sersat_yetkili_durumu,  sersat_tip, sersat_durum, sersat_telefon, sersat_adres , sersat_il , sersat_il_id , sersat_ilce , sersat_ilce_id , sersat_gosterilecek_il , sersat_gosterilecek_il_id , sersat_google_maps, sersat_tip_kodu, sersat_yetkili_durumu_id, sersat_marka_adi , sersat_marka_kodu)VALUES(@sersat_kod , @sersat_adi , @sersat_resim , @sersat_yetkili_durumu,  @sersat_tip, @sersat_durum, @sersat_telefon, @sersat_adres , @sersat_il , @sersat_il_id , @sersat_ilce , @sersat_ilce_id , @sersat_gosterilecek_il , @sersat_gosterilecek_il_id , @sersat_google_maps, @sersat_tip_kodu, @sersat_yetkili_durumu_id , @sersat_marka_adi , @sersat_marka_kodu)", baglanti);
            ekle.Parameters.AddWithValue("@sersat_kod", randomstring);
            ekle.Parameters.AddWithValue("@sersat_adi", ServisAdi.Text);
            ekle.Parameters.AddWithValue("@sersat_resim", pathtosave);
            ekle.Parameters.AddWithValue("@sersat_yetkili_durumu", ServisSaticiYetkili.SelectedItem.Text);
            ekle.Parameters.AddWithValue("@sersat_yetkili_durumu_id", ServisSaticiYetkili.SelectedValue);
            ekle.Parameters.AddWithValue("@sersat_tip", ServisSaticiTip.SelectedItem.Text);
            ekle.Parameters.AddWithValue("@sersat_tip_kodu", ServisSaticiTip.SelectedItem.Value);
            // The list pages treat only the value "1" as active, so ServisSaticiDurum's options
            // decide how the new row is shown there.
            ekle.Parameters.AddWithValue("@sersat_durum", ServisSaticiDurum.SelectedValue);
            ekle.Parameters.AddWithValue("@sersat_telefon", ServisTelefon.Text);
            ekle.Parameters.AddWithValue("@sersat_adres", ServisSaticiAdres.InnerText);
            ekle.Parameters.AddWithValue("@sersat_il", ServisSaticiIl.SelectedItem.Text);
            ekle.Parameters.AddWithValue("@sersat_il_id", ServisSaticiIl.SelectedItem.Value);
            ekle.Parameters.AddWithValue("@sersat_ilce", ServisSaticiIlce.SelectedItem.Text);
            ekle.Parameters.AddWithValue("@sersat_ilce_id", ServisSaticiIlce.SelectedItem.Value);
            ekle.Parameters.AddWithValue("@sersat_gosterilecek_il", ServisSaticiGosterilecekIl.SelectedItem.Text);
            ekle.Parameters.AddWithValue("@sersat_gosterilecek_il_id", ServisSaticiGosterilecekIl.SelectedItem.Value);
            ekle.Parameters.AddWithValue("@sersat_google_maps", ServisSaticiMaps.Text);
            ekle.Parameters.AddWithValue("@sersat_marka_adi", ServisSaticiMarka.SelectedItem.Text);
            ekle.Parameters.AddWithValue("@sersat_marka_kodu", ServisSaticiMarka.SelectedValue);
            ekle.ExecuteNonQuery();
            baglanti.Close();
            // The redirect target has no sersat_id, so Page_Load shows an empty add form with the
            // success alert.
            Response.Redirect("servis-satici-ekle?islem=tamam");
        }



        // Firma Düzenleme Butonu Listeden Id Değerine Göre Düzenleme Yapılıyor.


        protected void ServisSaticiGuncelle_ServerClick(object sender, EventArgs e)
        {
            // The id comes from the query string of the edit page, since the form posts back to
            // the URL it was loaded from.
            string sersat_id = Request.QueryString["sersat_id"];
            string connectionString = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString; ;
            SqlConnection baglanti = new SqlConnection(connectionString);
            string uniqueid = Guid.NewGuid().ToString();
            string pathtosave = "";
            baglanti.Open();
            SqlCommand resimGetir = new SqlCommand("Select sersat_resim From sersat_tablosu Where sersat_id=@sersat_id", baglanti);
            resimGetir.Parameters.AddWithValue("@sersat_id", sersat_id);
            // ExecuteScalar returns null when no row matches and DBNull for a NULL column;
            // Convert.ToString turns both into "", which fails the prefix check below and leads to
            // a type default.
            string kayitliResim = Convert.ToString(resimGetir.ExecuteScalar());
            baglanti.Close();

            // Resim Güncelleştir: the firm's own image stays when no new one comes; a default image follows the type.
            if (ServisResimUp.HasFile && ResimDosyasiMi(ServisResimUp.FileName))
            {
                ServisResimUp.SaveAs(Server.MapPath("../img/servissaticiresim/") + uniqueid + Path.GetExtension(ServisResimUp.FileName));
                pathtosave = "../img/servissaticiresim/" + uniqueid + Path.GetExtension(ServisResimUp.FileName);
            }
            else if (kayitliResim.StartsWith("../img/servissaticiresim/"))
            {
                pathtosave = kayitliResim;
            }
            else if (ServisSaticiTip.SelectedItem.Value == "435032544")
            {
                pathtosave = "../img/tekniksatici.jpg";
            }
            else { pathtosave = "../img/teknikservis.jpg"; }
            baglanti.Open();
            // Every editable column is rewritten from the form, including fields the user left
            // untouched; sersat_kod is not in the SET list, so the code made at insert time stays.
            SqlCommand guncelle = new SqlCommand("UPDATE sersat_tablosu SET  sersat_adi=@sersat_adi , sersat_marka_adi=@sersat_marka_adi , sersat_marka_kodu=@sersat_marka_kodu ,  sersat_resim=@sersat_resim , sersat_yetkili_durumu=@sersat_yetkili_durumu,  sersat_tip=@sersat_tip, sersat_durum=@sersat_durum, sersat_telefon=@sersat_telefon, sersat_adres=@sersat_adres , sersat_il=@sersat_il , sersat_il_id=@sersat_il_id , sersat_ilce=@sersat_ilce , sersat_ilce_id=@sersat_ilce_id , sersat_gosterilecek_il=@sersat_gosterilecek_il , sersat_gosterilecek_il_id=@sersat_gosterilecek_il_id , sersat_google_maps=@sersat_google_maps, sersat_tip_kodu=@sersat_tip_kodu, sersat_yetkili_durumu_id=@sersat_yetkili_durumu_id    Where sersat_id=@sersat_id", baglanti);
            guncelle.Parameters.AddWithValue("@sersat_id", sersat_id);
            guncelle.Parameters.AddWithValue("@sersat_adi", ServisAdi.Text);
            guncelle.Parameters.AddWithValue("@sersat_resim", pathtosave);
            guncelle.Parameters.AddWithValue("@sersat_yetkili_durumu", ServisSaticiYetkili.SelectedItem.Text);
            guncelle.Parameters.AddWithValue("@sersat_yetkili_durumu_id", ServisSaticiYetkili.SelectedValue);
            guncelle.Parameters.AddWithValue("@sersat_tip", ServisSaticiTip.SelectedItem.Text);
            guncelle.Parameters.AddWithValue("@sersat_tip_kodu", ServisSaticiTip.SelectedItem.Value);
            guncelle.Parameters.AddWithValue("@sersat_durum", ServisSaticiDurum.SelectedValue);
            guncelle.Parameters.AddWithValue("@sersat_telefon", ServisTelefon.Text);
            guncelle.Parameters.AddWithValue("@sersat_adres", ServisSaticiAdres.InnerText);
            guncelle.Parameters.AddWithValue("@sersat_il", ServisSaticiIl.SelectedItem.Text);
            guncelle.Parameters.AddWithValue("@sersat_il_id", ServisSaticiIl.SelectedItem.Value);
            guncelle.Parameters.AddWithValue("@sersat_ilce", ServisSaticiIlce.SelectedItem.Text);
            guncelle.Parameters.AddWithValue("@sersat_ilce_id", ServisSaticiIlce.SelectedItem.Value);
            guncelle.Parameters.AddWithValue("@sersat_gosterilecek_il", ServisSaticiGosterilecekIl.SelectedItem.Text);
            guncelle.Parameters.AddWithValue("@sersat_gosterilecek_il_id", ServisSaticiGosterilecekIl.SelectedItem.Value);
            guncelle.Parameters.AddWithValue("@sersat_google_maps", ServisSaticiMaps.Text);
            guncelle.Parameters.AddWithValue("@sersat_marka_adi", ServisSaticiMarka.SelectedItem.Text);
            guncelle.Parameters.AddWithValue("@sersat_marka_kodu", ServisSaticiMarka.SelectedValue);
            guncelle.ExecuteNonQuery();
            baglanti.Close();
            // Returns to the edit page for the same id; on that GET Page_Load reloads the fields
            // from the database and shows the updated alert.
            Response.Redirect("servis-satici-ekle?sersat_id=" + sersat_id + "&sersat=guncellendi");
        }

        /// <summary>
        /// Judges the file from the MIME type that MimeMapping derives from the extension of its
        /// name alone. Example: photo.JPG gives image/jpeg and passes, logo.svg gives image/svg+xml
        /// and is refused, and an unknown extension maps to application/octet-stream and is
        /// refused.
        /// </summary>
        private static bool ResimDosyasiMi(string dosyaAdi)
        {
            string tur = MimeMapping.GetMimeMapping(dosyaAdi);
            return tur.StartsWith("image/", StringComparison.OrdinalIgnoreCase)
                && !tur.Equals("image/svg+xml", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Adds a type with a 9-digit clock code, built the same way as in the insert handler
        /// above, and durum 1, so a new type is active at once and appears in the type dropdown of
        /// the add/edit form.
        /// </summary>
        protected void TipEkle_ServerClick(object sender, EventArgs e)
        {
            string connectionString = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglanti = new SqlConnection(connectionString);
            string randomstring = string.Format("{0:d9}", (DateTime.Now.Ticks / 10) % 1000000000);
            // Ekleme işlemi
            baglanti.Open();
            SqlCommand ekle = new SqlCommand("INSERT INTO sersat_tip_tablosu ( sersat_tip_adi , sersat_tip_kod, sersat_tip_durum )VALUES(@sersat_tip_adi , @sersat_tip_kod, @sersat_tip_durum )", baglanti);
            ekle.Parameters.AddWithValue("@sersat_tip_adi", TipAdi.Text);
            ekle.Parameters.AddWithValue("@sersat_tip_kod", randomstring);
            ekle.Parameters.AddWithValue("@sersat_tip_durum", 1);
            ekle.ExecuteNonQuery();
            baglanti.Close();
            Response.Redirect("servis-satici-tipi-ekle?islem=tamam");
        }

        /// <summary>
        /// Renames the type whose sersat_tip_id is in tip_edit; the type text already copied into
        /// sersat_tablosu.sersat_tip is left as it was.
        /// </summary>
        protected void TipGuncelle_ServerClick(object sender, EventArgs e)
        {
            string tip_id = Request.QueryString["tip_edit"];
            string connectionString = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString; ;
            SqlConnection baglanti = new SqlConnection(connectionString);

            baglanti.Open();
            SqlCommand guncelle = new SqlCommand("UPDATE sersat_tip_tablosu SET sersat_tip_adi=@sersat_tip_adi Where sersat_tip_id=@sersat_tip_id", baglanti);
            guncelle.Parameters.AddWithValue("@sersat_tip_adi", TipAdi.Text);
            guncelle.Parameters.AddWithValue("@sersat_tip_id", tip_id);
            guncelle.ExecuteNonQuery();
            baglanti.Close();
            Response.Redirect("servis-satici-tipi-ekle?islem=tamam&tip=guncellendi");
        }
        /// <summary>
        /// Rebinds the districts for the newly chosen province. The list is cleared first, so if
        /// the query fails and the catch ends quietly, the list is left empty rather than still
        /// showing the previous province's districts.
        /// </summary>
        protected void ServisSaticiIl_SelectedIndexChanged(object sender, EventArgs e)
        {
            string connectionString = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglanti = new SqlConnection(connectionString);
            ServisSaticiIlce.Items.Clear();

            SqlCommand ilce = new SqlCommand("Select id, ilceadi from ilceler Where sehirid=@sehirid", baglanti);
            // The province option value is iller.id, matched against ilceler.sehirid.
            ilce.Parameters.AddWithValue("@sehirid", ServisSaticiIl.SelectedItem.Value);
            try
            {
                baglanti.Open();
                SqlDataReader oku = ilce.ExecuteReader();
                ServisSaticiIlce.DataSource = oku;
                ServisSaticiIlce.DataValueField = "id";
                ServisSaticiIlce.DataTextField = "ilceadi";
                ServisSaticiIlce.DataBind();
                oku.Close();
            }
            catch
            {

            }
            baglanti.Close();
        }

        /// <summary>
        /// Fills the district list on the first GET from whichever province is selected when this
        /// control loads.
        /// </summary>
        protected void ServisSaticiIl_Load(object sender, EventArgs e)
        {
            // On a postback the districts come back from view state with the posted choice; a new
            // province binds them anew in ServisSaticiIl_SelectedIndexChanged.
            if (IsPostBack)
            {
                return;
            }
            string connectionString = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglanti = new SqlConnection(connectionString);
            SqlCommand ilce = new SqlCommand("Select id, ilceadi from ilceler Where sehirid=@sehirid", baglanti);
            // On a freshly bound list DropDownList reports its first item as selected, so the add
            // form shows the districts of the first province. If the province list is empty,
            // SelectedItem is null and this line throws NullReferenceException outside the try.
            ilce.Parameters.AddWithValue("@sehirid", ServisSaticiIl.SelectedItem.Value);
            try
            {
                baglanti.Open();
                SqlDataReader oku = ilce.ExecuteReader();
                ServisSaticiIlce.DataSource = oku;
                ServisSaticiIlce.DataValueField = "id";
                ServisSaticiIlce.DataTextField = "ilceadi";
                ServisSaticiIlce.DataBind();
                oku.Close();
            }
            catch
            {

            }
            baglanti.Close();
        }

        /// <summary>
        /// Same insert scheme as TipEkle_ServerClick, for sersat_marka_tablosu: a 9-digit clock
        /// code and status 1, so the brand is offered on the add/edit form at once.
        /// </summary>
        protected void MarkaEkle_ServerClick(object sender, EventArgs e)
        {
            string connectionString = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglanti = new SqlConnection(connectionString);
            string randomstring = string.Format("{0:d9}", (DateTime.Now.Ticks / 10) % 1000000000);
            // Ekleme işlemi
            baglanti.Open();
            SqlCommand ekle = new SqlCommand("INSERT INTO sersat_marka_tablosu (sersat_marka_adi , sersat_marka_kodu, sersat_marka_durumu )VALUES(@sersat_marka_adi , @sersat_marka_kodu, @sersat_marka_durumu )", baglanti);
            ekle.Parameters.AddWithValue("@sersat_marka_adi", MarkaAdi.Text);
            ekle.Parameters.AddWithValue("@sersat_marka_kodu", randomstring);
            ekle.Parameters.AddWithValue("@sersat_marka_durumu", 1);
            ekle.ExecuteNonQuery();
            baglanti.Close();
            Response.Redirect("servis-satici-marka-ekle?islem=tamam");
        }

        /// <summary>
        /// Renames only sersat_marka_adi for the id in marka_edit; brand names already copied into
        /// sersat_tablosu.sersat_marka_adi are not touched.
        /// </summary>
        protected void MarkaGuncelle_ServerClick(object sender, EventArgs e)
        {
            string marka_id = Request.QueryString["marka_edit"];
            string connectionString = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString; ;
            SqlConnection baglanti = new SqlConnection(connectionString);

            baglanti.Open();
            SqlCommand guncelle = new SqlCommand("UPDATE sersat_marka_tablosu SET sersat_marka_adi=@sersat_marka_adi Where sersat_marka_id=@sersat_marka_id", baglanti);
            guncelle.Parameters.AddWithValue("@sersat_marka_adi", MarkaAdi.Text);
            guncelle.Parameters.AddWithValue("@sersat_marka_id", marka_id);
            guncelle.ExecuteNonQuery();
            baglanti.Close();
            Response.Redirect("servis-satici-marka-ekle?islem=tamam&marka=guncellendi");
        }

        /// <summary>
        /// Inserts an active group with a 9-digit clock code; active groups fill
        /// ServisSaticiYetkili on the add/edit form.
        /// </summary>
        protected void GrupEkle_ServerClick(object sender, EventArgs e)
        {
            string connectionString = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglanti = new SqlConnection(connectionString);
            string randomstring = string.Format("{0:d9}", (DateTime.Now.Ticks / 10) % 1000000000);
            // Ekleme işlemi
            baglanti.Open();
            SqlCommand ekle = new SqlCommand("INSERT INTO sersat_grup_tablosu (sersat_grup_adi , sersat_grup_kodu, sersat_grup_durum )VALUES(@sersat_grup_adi , @sersat_grup_kodu, @sersat_grup_durum )", baglanti);
            ekle.Parameters.AddWithValue("@sersat_grup_adi", GrupAdi.Text);
            ekle.Parameters.AddWithValue("@sersat_grup_kodu", randomstring);
            ekle.Parameters.AddWithValue("@sersat_grup_durum", 1);
            ekle.ExecuteNonQuery();
            baglanti.Close();
            Response.Redirect("servis-satici-grup-ekle?islem=tamam");
        }

        /// <summary>
        /// Renames the group whose id is in grup_edit; names already copied into
        /// sersat_tablosu.sersat_yetkili_durumu stay.
        /// </summary>
        protected void GrupGuncelle_ServerClick(object sender, EventArgs e)
        {
            string grup_id = Request.QueryString["grup_edit"];
            string connectionString = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString; ;
            SqlConnection baglanti = new SqlConnection(connectionString);

            baglanti.Open();
            SqlCommand guncelle = new SqlCommand("UPDATE sersat_grup_tablosu SET sersat_grup_adi=@sersat_grup_adi Where sersat_grup_id=@sersat_grup_id", baglanti);
            guncelle.Parameters.AddWithValue("@sersat_grup_adi", GrupAdi.Text);
            guncelle.Parameters.AddWithValue("@sersat_grup_id", grup_id);
            guncelle.ExecuteNonQuery();
            baglanti.Close();
            Response.Redirect("servis-satici-grup-ekle?islem=tamam&grup=guncellendi");
        }

        /// <summary>
        /// Builds the URL for one more list step. It copies every query key, replaces firma with
        /// its value plus one, or with 2 when firma is absent, zero or negative, and redirects, so
        /// Page_Load then fetches firma*10 rows.
        /// </summary>
        protected void DahaCokUrun_ServerClick(object sender, EventArgs e)
        {
            string queryString = "";

            // firma parametresinde bir şey var mı yok mu diye
            string query = "";

            // Değerleri almaya başlıyoruz
            int firma = 0;
            if (Request.QueryString["firma"] != null)
            {
                // int.Parse throws FormatException for a non-numeric firma, so no redirect happens
                // then.
                firma = int.Parse(Request.QueryString["firma"]);
            }
            // Examples: no firma gives "2", firma=3 gives "4", firma=0 gives "2".
            if (firma > 0)
            {
                int firma2 = int.Parse(Request.QueryString["firma"]);
                query = (firma2 + 1).ToString();
            }
            else
            {
                query = "2";
            }




            // Url Paramaterlerini Tarayıp queryString(string) Değişkeninin içerisine İşlemek
            foreach (string key in Request.QueryString.AllKeys)
            {
                // En Sondaki Paramatreden Sonra &(ve) işareti koymamak
                if (Request.QueryString.AllKeys[Request.QueryString.AllKeys.Length - 1] == key)
                {
                    // firma is written with the new step value and every other key with its
                    // current value, keeping the & layout of the loop in Page_Load.
                    if (key == "firma")
                    {
                        if (!String.IsNullOrEmpty(query))
                        {
                            queryString += "firma" + "=" + query;
                        }

                    }
                    else
                    {
                        queryString += key + "=" + Request.QueryString[key].ToString();
                    }
                }
                // En Sondaki dışındaki Paramateresinin Üstüne &(ve) işareti koyduk
                else
                {
                    if (key == "firma")
                    {
                        if (!String.IsNullOrEmpty(query))
                        {
                            queryString += "firma" + "=" + query + "&";
                        }

                    }
                    else
                    {
                        queryString += key + "=" + Request.QueryString[key].ToString() + "&";
                    }

                }

            }

            // When the URL had keys but no firma, the new step is appended: ?islem=tamam becomes
            // islem=tamam&firma=2. With no keys at all the result is firma=2. With firma present,
            // ?firma=2&islem=tamam becomes firma=3&islem=tamam.
            if (queryString.Length > 0)
            {
                if (Request.QueryString["firma"] == null)
                {
                    queryString += "&firma=" + query;

                }
            }
            else
            {
                if (Request.QueryString["urun-yukle"] == null)
                {
                    queryString += "firma=" + query;
                }
            }

            // Relative redirect to the list route, so the new URL lands in the servis-ve-satici
            // section of Page_Load.
            Response.Redirect("servis-ve-satici?" + queryString);
        }


        /// <summary>
        /// Runs on a postback after Page_Load has already bound the first firma*10 rows, and
        /// replaces that binding with the search result for this response.
        /// </summary>
        protected void FirmaAra_TextChanged(object sender, EventArgs e)
        {
            string connectionString = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglanti = new SqlConnection(connectionString);

            SersatListesi.DataSource = null;

            baglanti.Open();
            // The search text is a parameter joined inside the LIKE pattern, so a % or _ typed in
            // the box still acts as a wildcard, and an empty box gives '%%', which matches every
            // non-NULL sersat_adi. The search has no row limit.
            SqlCommand SA = new SqlCommand("Select * from sersat_tablosu where sersat_adi LIKE '%' + @sersat_adi + '%' ", baglanti);
            SA.Parameters.AddWithValue("@sersat_adi", FirmaAra.Text);
            try
            {
                SqlDataReader oku = SA.ExecuteReader();
                SersatListesi.DataSource = oku;
                SersatListesi.DataBind();
                oku.Close();
            }
            catch
            {
            }
            finally
            {
                baglanti.Close();
            }
            baglanti.Close();

            string firmaAdi = "";

            // Same per-row styling as the list section of Page_Load, so search results show status
            // labels and opacity the same way.
            foreach (RepeaterItem item in SersatListesi.Items)
            {

                System.Web.UI.WebControls.Label SersatId = (System.Web.UI.WebControls.Label)item.FindControl("SersatId");
                System.Web.UI.WebControls.Label SersatDurumu = (System.Web.UI.WebControls.Label)item.FindControl("SersatDurumu");
                System.Web.UI.WebControls.Label Aktif = (System.Web.UI.WebControls.Label)item.FindControl("aktif");
                System.Web.UI.WebControls.Label Pasif = (System.Web.UI.WebControls.Label)item.FindControl("pasif");
                HtmlControl TableKontrol = (HtmlControl)item.FindControl("TableKontrol");

                baglanti.Open();
                SqlCommand sGetir = new SqlCommand("Select * From sersat_tablosu Where sersat_id=@sersat_id", baglanti);
                sGetir.Parameters.Add("@sersat_id", SqlDbType.VarChar).Value = SersatId.Text;
                SqlDataReader sGTR = sGetir.ExecuteReader();
                if (sGTR.Read())
                {
                    string ListesiResim = "";
                    ListesiResim = sGTR["sersat_resim"].ToString();
                    firmaAdi = "<img src=\"" + ListesiResim + "\" height=\"45\"/> " + sGTR["sersat_id"].ToString() + "  ID'li <b>" + HttpUtility.HtmlEncode(sGTR["sersat_adi"].ToString()) + "</b>  Firması";

                    if (sGTR["sersat_durum"].ToString() == "1")
                    {
                        SersatDurumu.Text = "Aktif";
                        Pasif.Visible = true;
                        TableKontrol.Style.Add("opacity", "1");
                    }
                    else
                    {
                        SersatDurumu.Text = "Pasif";
                        Aktif.Visible = true;
                        TableKontrol.Style.Add("opacity", "0.5");
                    }
                }

                baglanti.Close();
            }

            // Same alert choice as in Page_Load; on this postback the URL still holds the query
            // string of the page that was loaded.
            if (Request.QueryString["islem"] == "tamam")
            {

                if (Request.QueryString["sersat"] == "aktif")
                {
                    Uyari.Text = "<div class=\"alert alert-success text-center\">" + firmaAdi + " Aktif Edildi!</div>";
                }

                if (Request.QueryString["sersat"] == "pasif")
                {
                    Uyari.Text = "<div class=\"alert alert-danger text-center\">" + firmaAdi + " Pasif Edildi!</div>";
                }
                if (Request.QueryString["silme"] == "tamam")
                {
                    Uyari.Text = "<div class=\"alert alert-danger text-center\"> Firma Silindi </div>";
                }

            }

            // Pasif Etme Sayfası (Query) Aracılığıyla
            if (Request.QueryString["pasif"] == "tamam")
            {
                // Sets durum 0 for the sersat_id in the URL and redirects to the list with the
                // pasif alert flag.
                string SERSAT_ID = Request.QueryString["sersat_id"];

                baglanti.Open();
                SqlCommand pasifEt = new SqlCommand("UPDATE sersat_tablosu SET sersat_durum=@sersat_durum Where sersat_id=@sersat_id", baglanti);
                pasifEt.Parameters.AddWithValue("@sersat_durum", 0);
                pasifEt.Parameters.AddWithValue("@sersat_id", SERSAT_ID);
                pasifEt.ExecuteNonQuery();
                baglanti.Close();
                Response.Redirect("servis-ve-satici?islem=tamam&sersat=pasif");
            }

            // Aktif Etme Sayfası (Query) Aracılığıyla
            if (Request.QueryString["aktif"] == "tamam")
            {
                // Sets durum 1 for the sersat_id in the URL and redirects to the list with the
                // aktif alert flag.
                string SERSAT_ID = Request.QueryString["sersat_id"];

                baglanti.Open();
                SqlCommand aktifEt = new SqlCommand("UPDATE sersat_tablosu SET sersat_durum=@sersat_durum Where sersat_id=@sersat_id", baglanti);
                aktifEt.Parameters.AddWithValue("@sersat_durum", 1);
                aktifEt.Parameters.AddWithValue("@sersat_id", SERSAT_ID);
                aktifEt.ExecuteNonQuery();
                baglanti.Close();
                Response.Redirect("servis-ve-satici?islem=tamam&sersat=aktif");
            }
        }
    }
}
