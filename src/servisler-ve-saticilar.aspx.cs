/*
 * Shows a list of services and sellers that can be filtered by brand, type, group, province,
 * district and name search. On a first request Page_Load sets the page title and meta tags, binds
 * the filter lists, turns the marka, tip, grup, il, ilceler and arama query-string values into one
 * SQL WHERE clause kept in IdTasi, and then loads the matching rows. The event handlers never
 * query the list themselves: each one rebuilds the current query string with its own key replaced
 * or added and redirects, so every filter change arrives as a fresh GET that Page_Load processes.
 * A single connection, bag1, is opened and closed around each command in turn, and the filter
 * labels hold the raw filter strings for the request.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;
using System.Web.UI.HtmlControls;

namespace LorveRia
{
    public partial class servisler_ve_saticilar : System.Web.UI.Page
    {
        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL string literal; for
        /// example O'Neil becomes O''Neil. Each filter value below passes through it before it is
        /// concatenated into the WHERE clause.
        /// </summary>
        private static string SqlMetni(string deger)
        {
            return deger.Replace("'", "''");
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            //Seo Edıtor

            string yol1 = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            // One connection object is reused for every command in Page_Load, so each block must
            // open it before executing and close it afterwards, or the next Open call throws
            // because the connection is already open.
            SqlConnection bag1 = new SqlConnection(yol1);
            bag1.Open();
            SqlCommand kom_res_geti = new SqlCommand("Select * From  seo_tablosus Where seo_sayfasi_id=@seo_sayfasi_id", bag1);
            // The SEO row for this page is looked up by a fixed page id; the first matching row
            // supplies the title, description and keywords.
            kom_res_geti.Parameters.Add("@seo_sayfasi_id", SqlDbType.VarChar).Value = 4;
            SqlDataReader oku_res_geti = kom_res_geti.ExecuteReader();
            // When no SEO row exists, the page keeps whatever title and meta values its markup
            // defines.
            if (oku_res_geti.Read())
            {
                Page.Title = oku_res_geti["seo_sayfa_text"].ToString() + "-" + oku_res_geti["seo_baslik"].ToString();
                Page.MetaDescription = oku_res_geti["seo_aciklama"].ToString();
                Page.MetaKeywords = oku_res_geti["seo_key"].ToString();
                oku_res_geti.Close();
            }
            // Closing the connection also releases the reader, which is only closed explicitly
            // when a row was read.
            bag1.Close();



            //Servis Filitreleme 

            if (IsPostBack == false)
            {
                // The filter lists are bound only on the first request; on postbacks the repeaters
                // and dropdown rebuild their items from view state, so the checkbox handlers can
                // still read them.
                bag1.Open();

                // Marka Seçimi //////////
                SqlCommand cmd = new SqlCommand("Select * from sersat_marka_tablosu Where sersat_marka_durumu=1", bag1);
                // A failed query is swallowed, so the repeater stays empty and the page still
                // renders; the finally block closes the connection either way.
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
                    bag1.Close();
                }
                // Close on a connection that is already closed does nothing, so this second call
                // has no effect after the finally block.
                bag1.Close();

                // Servis/Satıcı Tipi /////// 
                bag1.Open();
                // Only types whose status column is 1 are offered as filter checkboxes.
                SqlCommand cmd2 = new SqlCommand("Select * from sersat_tip_tablosu Where sersat_tip_durum=1", bag1);
                try
                {
                    SqlDataReader dr = cmd2.ExecuteReader();
                    TipRepet.DataSource = dr;
                    TipRepet.DataBind();
                    dr.Close();

                }
                catch
                {

                }
                finally
                {
                    bag1.Close();
                }
                bag1.Close();

                // Grup Servis /////////////
                bag1.Open();
                // Only groups whose status column is 1 are offered as filter checkboxes.
                SqlCommand cmd3 = new SqlCommand("Select * from sersat_grup_tablosu Where sersat_grup_durum=1", bag1);
                try
                {
                    SqlDataReader dr = cmd3.ExecuteReader();
                    GrupRepet.DataSource = dr;
                    GrupRepet.DataBind();
                    dr.Close();

                }
                catch
                {

                }
                finally
                {
                    bag1.Close();
                }
                bag1.Close();

                // İl  Seçimi //
                SqlCommand cmd4 = new SqlCommand("Select id, sehir from iller", bag1);
                try
                {
                    // Here the Open call sits inside the try, so a connection failure is swallowed
                    // as well and the province dropdown stays empty.
                    bag1.Open();
                    SqlDataReader dr = cmd4.ExecuteReader();
                    IlSec.DataSource = dr;
                    // The province id becomes each item's value and the city name its text; the il
                    // query-string value and IlSec_SelectedIndexChanged both work with this id.
                    IlSec.DataValueField = "id";
                    IlSec.DataTextField = "sehir";
                    IlSec.DataBind();
                    dr.Close();
                }
                catch
                {
                }
                bag1.Close();
            }


            // Collects the SQL filter from the query string. Each key below appends to it, so a
            // later key joins the earlier text with "and" rather than starting a new "Where".
            string WhereCommandQuery = "";

            //PostBack False İse
            if (IsPostBack == false)
            {
                // Values for one key arrive separated by '/', e.g. marka=a/b, and are ORed
                // together inside parentheses; a single value is added without parentheses.
                if (!string.IsNullOrEmpty(Request.QueryString["marka"]))
                {
                    string Metin = Request.QueryString["marka"].ToString();
                    // Counts slashes to get the number of values: "a/b/c" has length 5 and 3 after
                    // removing slashes, giving 5 - 3 + 1 = 3, which matches the three parts Split
                    // returns.
                    int DegerSayisi = (Metin.Length - Metin.Replace("/", "").Length) + 1;

                    string[] FiltreDegerleri = Metin.Split('/');

                    bool IlkKosul = false;
                    bool TekDeger = false;
                    bool ParantezKapat = false;
                    markasay.Text = Metin;
                    // The brand block decides between "and (" and " Where (" from this joined
                    // label text, not from WhereCommandQuery like the blocks after it: it opens
                    // with "and (" only when the other labels add at least two characters to
                    // Metin.
                    string ToplamFiltre = Metin + grupsay.Text + tipsay.Text + ilsay.Text;
                    if (DegerSayisi > 1)
                    {
                        if (ToplamFiltre.Length > Metin.Length + 1)
                        {
                            WhereCommandQuery += " and (";
                        }
                        else
                        {
                            WhereCommandQuery += " Where (";
                        }
                        IlkKosul = true;
                        ParantezKapat = true;
                    }
                    else
                    {
                        // A single value never opens parentheses, so ParantezKapat stays false and
                        // no closing bracket is added.
                        TekDeger = true;
                    }

                    // Trace for marka=a/b with nothing before it: " Where (" is added, then "
                    // sersat_marka_kodu = 'a' " via IlkKosul, then " or sersat_marka_kodu = 'b' ",
                    // and finally ")".
                    foreach (string data in FiltreDegerleri)
                    {
                        // An empty clause means this is the first condition on the page, so it
                        // must start the WHERE itself; otherwise a single value is joined with
                        // "and" and later values of a group with "or".
                        if (WhereCommandQuery != "")
                        {
                            if (IlkKosul)
                            {
                                WhereCommandQuery += " sersat_marka_kodu = '" + SqlMetni(data) + "' ";
                                IlkKosul = false;
                            }
                            else if (TekDeger)
                            {
                                WhereCommandQuery += " and sersat_marka_kodu = '" + SqlMetni(data) + "' ";
                            }
                            else
                            {
                                WhereCommandQuery += " or sersat_marka_kodu = '" + SqlMetni(data) + "' ";
                            }
                        }
                        else
                        {
                            WhereCommandQuery += " Where sersat_marka_kodu = '" + SqlMetni(data) + "' ";
                        }

                        // Ticks the brand checkbox whose hidden code label equals this value, so
                        // the form shows the filter taken from the URL. This needs MarkaRepet to
                        // have been bound earlier in the same first request.
                        foreach (RepeaterItem item in MarkaRepet.Items)
                        {
                            HtmlInputCheckBox MarkaCheckbox = (HtmlInputCheckBox)item.FindControl("MarkaCheck");
                            Label MarkaCodeLabel = (Label)item.FindControl("MarkaKodu");
                            if (MarkaCodeLabel.Text == data)
                            {
                                MarkaCheckbox.Checked = true;
                            }
                        }
                    }

                    if (ParantezKapat)
                    {
                        WhereCommandQuery += ")";
                    }

                    // The clause is stored in IdTasi after every key, so IdTasi always holds the
                    // full text built so far; the listing query below reads it from there.
                    IdTasi.Text = WhereCommandQuery;

                }

                // Same pattern as the brand block for service or seller type codes, except that
                // the choice between "and (" and " Where (" depends on whether any clause already
                // exists.
                if (!string.IsNullOrEmpty(Request.QueryString["tip"]))
                {
                    string Metin = Request.QueryString["tip"].ToString();
                    int DegerSayisi = (Metin.Length - Metin.Replace("/", "").Length) + 1;

                    string[] FiltreDegerleri = Metin.Split('/');

                    bool IlkKosul = false;
                    bool TekDeger = false;
                    bool ParantezKapat = false;
                    tipsay.Text = Metin;
                    if (DegerSayisi > 1)
                    {
                        if (WhereCommandQuery != "")
                        {
                            WhereCommandQuery += " and (";
                        }
                        else
                        {
                            WhereCommandQuery += " Where (";
                        }
                        IlkKosul = true;
                        ParantezKapat = true;
                    }
                    else
                    {
                        TekDeger = true;
                    }

                    foreach (string data in FiltreDegerleri)
                    {
                        if (WhereCommandQuery != "")
                        {
                            if (IlkKosul)
                            {
                                WhereCommandQuery += " sersat_tip_kodu = '" + SqlMetni(data) + "' ";
                                IlkKosul = false;
                            }
                            else if (TekDeger)
                            {
                                WhereCommandQuery += " and sersat_tip_kodu = '" + SqlMetni(data) + "' ";
                            }
                            else
                            {
                                WhereCommandQuery += " or sersat_tip_kodu = '" + SqlMetni(data) + "' ";
                            }
                        }
                        else
                        {
                            WhereCommandQuery += " Where sersat_tip_kodu = '" + SqlMetni(data) + "' ";
                        }

                        // Ticks every type checkbox whose code label matches one of the URL
                        // values.
                        foreach (RepeaterItem item in TipRepet.Items)
                        {
                            HtmlInputCheckBox TipCheckbox = (HtmlInputCheckBox)item.FindControl("TipCheck");
                            Label TipCodeLabel = (Label)item.FindControl("TipKodu");
                            if (TipCodeLabel.Text == data)
                            {
                                TipCheckbox.Checked = true;
                            }
                        }
                    }

                    if (ParantezKapat)
                    {
                        WhereCommandQuery += ")";
                    }

                    IdTasi.Text = WhereCommandQuery;
                }

                // The grup values are matched against sersat_yetkili_durumu_id and tick the
                // matching group checkboxes.
                if (!string.IsNullOrEmpty(Request.QueryString["grup"]))
                {
                    string Metin = Request.QueryString["grup"].ToString();
                    int DegerSayisi = (Metin.Length - Metin.Replace("/", "").Length) + 1;

                    string[] FiltreDegerleri = Metin.Split('/');

                    bool IlkKosul = false;
                    bool TekDeger = false;
                    bool ParantezKapat = false;
                    grupsay.Text = Metin;
                    if (DegerSayisi > 1)
                    {
                        if (WhereCommandQuery != "")
                        {
                            WhereCommandQuery += " and (";
                        }
                        else
                        {
                            WhereCommandQuery += " Where (";
                        }
                        IlkKosul = true;
                        ParantezKapat = true;
                    }
                    else
                    {
                        TekDeger = true;
                    }

                    foreach (string data in FiltreDegerleri)
                    {
                        if (WhereCommandQuery != "")
                        {
                            if (IlkKosul)
                            {
                                WhereCommandQuery += " sersat_yetkili_durumu_id = '" + SqlMetni(data) + "' ";
                                IlkKosul = false;
                            }
                            else if (TekDeger)
                            {
                                WhereCommandQuery += " and sersat_yetkili_durumu_id = '" + SqlMetni(data) + "' ";
                            }
                            else
                            {
                                WhereCommandQuery += " or sersat_yetkili_durumu_id = '" + SqlMetni(data) + "' ";
                            }
                        }
                        else
                        {
                            WhereCommandQuery += " Where sersat_yetkili_durumu_id = '" + SqlMetni(data) + "' ";
                        }

                        foreach (RepeaterItem item in GrupRepet.Items)
                        {
                            HtmlInputCheckBox GrupCheckbox = (HtmlInputCheckBox)item.FindControl("GrupCheck");
                            Label GrupCodeLabel = (Label)item.FindControl("GrupKodu");
                            if (GrupCodeLabel.Text == data)
                            {
                                GrupCheckbox.Checked = true;
                            }
                        }
                    }

                    if (ParantezKapat)
                    {
                        WhereCommandQuery += ")";
                    }

                    IdTasi.Text = WhereCommandQuery;
                }

                // Province values filter on sersat_gosterilecek_il_id; the value is also selected
                // in IlSec so the dropdown reflects the URL.
                if (!string.IsNullOrEmpty(Request.QueryString["il"]))
                {
                    string Metin = Request.QueryString["il"].ToString();
                    int DegerSayisi = (Metin.Length - Metin.Replace("/", "").Length) + 1;

                    string[] FiltreDegerleri = Metin.Split('/');

                    bool IlkKosul = false;
                    bool TekDeger = false;
                    bool ParantezKapat = false;
                    ilsay.Text = Metin;
                    if (DegerSayisi > 1)
                    {
                        if (WhereCommandQuery != "")
                        {
                            WhereCommandQuery += " and (";
                        }
                        else
                        {
                            WhereCommandQuery += " Where (";
                        }
                        IlkKosul = true;
                        ParantezKapat = true;
                    }
                    else
                    {
                        TekDeger = true;
                    }

                    foreach (string data in FiltreDegerleri)
                    {
                        if (WhereCommandQuery != "")
                        {
                            if (IlkKosul)
                            {
                                WhereCommandQuery += " sersat_gosterilecek_il_id = '" + SqlMetni(data) + "' ";
                                IlkKosul = false;
                            }
                            else if (TekDeger)
                            {
                                WhereCommandQuery += " and sersat_gosterilecek_il_id = '" + SqlMetni(data) + "' ";
                            }
                            else
                            {
                                WhereCommandQuery += " or sersat_gosterilecek_il_id = '" + SqlMetni(data) + "' ";
                            }
                        }
                        else
                        {
                            WhereCommandQuery += " Where sersat_gosterilecek_il_id = '" + SqlMetni(data) + "' ";
                        }

                        // With several province values, each assignment replaces the previous one,
                        // so the last value remains selected.
                        IlSec.SelectedValue = data;
                    }

                    if (ParantezKapat)
                    {
                        WhereCommandQuery += ")";
                    }

                    IdTasi.Text = WhereCommandQuery;
                }

                // District values filter on sersat_ilce_id using the same "and"/"or" building as
                // the blocks above.
                if (!string.IsNullOrEmpty(Request.QueryString["ilceler"]))
                {
                    string Metin = Request.QueryString["ilceler"].ToString();
                    int DegerSayisi = (Metin.Length - Metin.Replace("/", "").Length) + 1;

                    string[] FiltreDegerleri = Metin.Split('/');

                    bool IlkKosul = false;
                    bool TekDeger = false;
                    bool ParantezKapat = false;
                    ilcesay.Text = Metin;
                    if (DegerSayisi > 1)
                    {
                        // A one-digit province id is too short for the length check, so test the clause itself.
                        if (WhereCommandQuery != "")
                        {
                            WhereCommandQuery += " and (";
                        }
                        else
                        {
                            WhereCommandQuery += " Where (";
                        }
                        IlkKosul = true;
                        ParantezKapat = true;
                    }
                    else
                    {
                        TekDeger = true;
                    }

                    foreach (string data in FiltreDegerleri)
                    {
                        if (WhereCommandQuery != "")
                        {
                            if (IlkKosul)
                            {
                                WhereCommandQuery += " sersat_ilce_id = '" + SqlMetni(data) + "' ";
                                IlkKosul = false;
                            }
                            else if (TekDeger)
                            {
                                WhereCommandQuery += " and sersat_ilce_id = '" + SqlMetni(data) + "' ";
                            }
                            else
                            {
                                WhereCommandQuery += " or sersat_ilce_id = '" + SqlMetni(data) + "' ";
                            }
                        }
                        else
                        {
                            WhereCommandQuery += " Where sersat_ilce_id = '" + SqlMetni(data) + "' ";
                        }

                        // IlceSec is filled in IlSec_Load, which runs as a child control's Load
                        // after Page_Load, so this selection is set before that list is bound.
                        IlceSec.SelectedValue = data;
                    }

                    if (ParantezKapat)
                    {
                        WhereCommandQuery += ")";
                    }

                    IdTasi.Text = WhereCommandQuery;
                }

                if (!string.IsNullOrEmpty(Request.QueryString["arama"]))
                {
                    // Percent signs in the search text become spaces before the LIKE pattern is
                    // built, so the only wildcards are the two that wrap each term.
                    string Metin = Request.QueryString["arama"].ToString().Replace("%", " ");
                    int DegerSayisi = (Metin.Length - Metin.Replace("/", "").Length) + 1;

                    string[] FiltreDegerleri = Metin.Split('/');

                    bool IlkKosul = false;
                    bool TekDeger = false;
                    bool ParantezKapat = false;
                    ilcesay.Text = Metin;
                    if (DegerSayisi > 1)
                    {
                        if (WhereCommandQuery != "")
                        {
                            WhereCommandQuery += " and (";
                        }
                        else
                        {
                            WhereCommandQuery += " Where (";
                        }
                        IlkKosul = true;
                        ParantezKapat = true;
                    }
                    else
                    {
                        TekDeger = true;
                    }

                    // Each '/'-separated search term becomes a substring match on sersat_adi, e.g.
                    // arama=abc gives " Where  sersat_adi LIKE '%abc%' ".
                    foreach (string data in FiltreDegerleri)
                    {
                        if (WhereCommandQuery != "")
                        {
                            if (IlkKosul)
                            {
                                WhereCommandQuery += " sersat_adi LIKE '%" + SqlMetni(data) + "%' ";
                                IlkKosul = false;
                            }
                            else if (TekDeger)
                            {
                                WhereCommandQuery += " and  sersat_adi LIKE '%" + SqlMetni(data) + "%' ";
                            }
                            else
                            {
                                WhereCommandQuery += " or  sersat_adi LIKE '%" + SqlMetni(data) + "%' ";
                            }
                        }
                        else
                        {
                            WhereCommandQuery += " Where  sersat_adi LIKE '%" + SqlMetni(data) + "%' ";
                        }

                        // The search box is filled with the last term so it shows the text being
                        // searched.
                        SerSatSearch.Text = data;
                    }

                    if (ParantezKapat)
                    {
                        WhereCommandQuery += ")";
                    }

                    IdTasi.Text = WhereCommandQuery;
                }

            }

            // An empty IdTasi means no filter was given (or this is a postback that kept no
            // clause), so the default list is shown instead of a filtered one.
            if (IdTasi.Text == "")
            {
                int FirmaSayisi;
                if (Request.QueryString["firma-yukle"] != null)
                {
                    // firma-yukle is a page number that must parse as an int, since int.Parse
                    // throws otherwise; each page adds ten rows, so firma-yukle=3 fetches the
                    // first 30.
                    FirmaSayisi = int.Parse(Request.QueryString["firma-yukle"]) * 10;
                }
                else
                {
                    // Without firma-yukle the first screen shows 12 rows; the first "more" click
                    // asks for page 2, which gives 20 rows.
                    FirmaSayisi = 12;
                }

                bag1.Open();
                // The default list shows active rows for one fixed province id, sorted by
                // sersat_siralama descending and then by name, limited by OFFSET 0 and FETCH FIRST
                // to FirmaSayisi rows.
                SqlCommand cmd5 = new SqlCommand("Select * from sersat_tablosu where sersat_durum=1 and sersat_il_id=34 ORDER BY  sersat_siralama desc ,sersat_adi asc OFFSET 0 ROWS FETCH FIRST " + FirmaSayisi.ToString() + " ROWS ONLY", bag1);
                try
                {
                    SqlDataReader dr = cmd5.ExecuteReader();
                    ServisSaticiListesi.DataSource = dr;
                    ServisSaticiListesi.DataBind();
                    dr.Close();
                }
                catch
                {
                }
                finally
                {
                    bag1.Close();
                }
                bag1.Close();

                bag1.Open();
                // Counts the whole table; when that count is at most the number of rows requested,
                // the "more" button is hidden because nothing is left to load.
                SqlCommand SayCmd = new SqlCommand("Select Count(sersat_id) AS SAY From sersat_tablosu", bag1);
                SqlDataReader SayOku = SayCmd.ExecuteReader();
                if (SayOku.Read() && int.Parse(SayOku["SAY"].ToString()) <= FirmaSayisi)
                {
                    DahaCokFirma.Visible = false;
                }
                bag1.Close();
            }
            else
            {
                int FirmaSayisi;
                if (Request.QueryString["firma-yukle"] != null)
                {
                    FirmaSayisi = int.Parse(Request.QueryString["firma-yukle"]) * 10;
                }
                else
                {
                    FirmaSayisi = 12;
                }

                bag1.Open();
                // IdTasi supplies the WHERE clause, and the fixed " and sersat_durum=1" is
                // appended to it. The GROUP BY lists every selected column, so identical rows
                // collapse into one before sorting and paging.
                SqlCommand cmd5 = new SqlCommand("Select sersat_adi,[sersat_resim],[sersat_yetkili_durumu],[sersat_tip],[sersat_durum],[sersat_telefon],[sersat_adres],[sersat_il],[sersat_il_id],[sersat_ilce],[sersat_ilce_id],sersat_siralama from sersat_tablosu " + IdTasi.Text + " and sersat_durum=1  group by sersat_adi,[sersat_resim],[sersat_yetkili_durumu],[sersat_tip],[sersat_durum],[sersat_telefon],[sersat_adres],[sersat_il],[sersat_il_id],[sersat_ilce],[sersat_ilce_id],sersat_siralama ORDER BY  sersat_siralama desc ,sersat_adi asc OFFSET 0 ROWS FETCH FIRST " + FirmaSayisi.ToString() + " ROWS ONLY", bag1);
                try
                {
                    SqlDataReader dr = cmd5.ExecuteReader();
                    ServisSaticiListesi.DataSource = dr;
                    ServisSaticiListesi.DataBind();
                    dr.Close();
                }
                catch
                {
                }
                finally
                {
                    bag1.Close();
                }
                bag1.Close();

                bag1.Open();
                // The count uses the same stored clause, without the status condition, to decide
                // whether another page could add rows.
                SqlCommand SayCmd = new SqlCommand("Select Count(sersat_id) AS SAY From sersat_tablosu " + IdTasi.Text, bag1);
                SqlDataReader SayOku = SayCmd.ExecuteReader();
                if (SayOku.Read() && int.Parse(SayOku["SAY"].ToString()) <= FirmaSayisi)
                {
                    DahaCokFirma.Visible = false;
                }
                bag1.Close();
            }

            // A second, unfiltered check runs after either branch: with fewer than 12 rows in the
            // whole table the button is hidden. These checks can only hide the button, never show
            // it again.
            bag1.Open();
            SqlCommand ToplamCmd = new SqlCommand("Select Count(sersat_id) AS SAY From sersat_tablosu", bag1);
            SqlDataReader ToplamOku = ToplamCmd.ExecuteReader();
            if (ToplamOku.Read() && int.Parse(ToplamOku["SAY"].ToString()) < 12)
            {
                DahaCokFirma.Visible = false;
            }
            bag1.Close();

        }


        /// <summary>
        /// Turns the ticked brand checkboxes into a '/'-joined code list and redirects with it as
        /// marka, keeping every other query-string key. For example, with tip=x&amp;il=7 and codes
        /// k1 and k2 ticked, the result is tip=x&amp;il=7&amp;marka=k1/k2.
        /// </summary>
        protected void MarkaCheck_ServerChange(object sender, EventArgs e)
        {
            string BirlestirQuery = "";
            string FiltreDegeri = "";
            // Codes are collected in repeater order, so the list follows the order of the bound
            // brand rows, not the order in which they were clicked.
            foreach (RepeaterItem item in MarkaRepet.Items)
            {
                HtmlInputCheckBox MarkaCheckbox = (HtmlInputCheckBox)item.FindControl("MarkaCheck");
                Label MarkaCodeLabel = (Label)item.FindControl("MarkaKodu");
                if (MarkaCheckbox.Checked)
                {
                    string SecilenKod = MarkaCodeLabel.Text;
                    if (FiltreDegeri == "")
                    {
                        FiltreDegeri = SecilenKod;
                    }
                    else if (FiltreDegeri != "")
                    {
                        FiltreDegeri = FiltreDegeri + "/" + SecilenKod;
                    }



                }
            }

            // Each key is written back with a trailing '&' except the last one; an existing marka
            // key is replaced with the new list, or dropped when nothing is ticked.
            foreach (string data in Request.QueryString.AllKeys)
            {
                //Sondaki Parametre İse & Ayırmadan Görürer
                if (Request.QueryString.AllKeys[Request.QueryString.AllKeys.Length - 1] == data)
                {
                    // The last key is detected by comparing names with AllKeys' last entry, so it
                    // gets no trailing '&'.
                    if (data == "marka")
                    {
                        if (!string.IsNullOrEmpty(FiltreDegeri))
                        {
                            BirlestirQuery += "marka=" + FiltreDegeri;

                        }
                    }
                    else
                    {
                        BirlestirQuery += data + "=" + Request.QueryString[data].ToString();
                    }
                }
                else if (data == "marka")
                {
                    if (!string.IsNullOrEmpty(FiltreDegeri))
                    {
                        BirlestirQuery += "marka=" + FiltreDegeri + "&";
                    }
                }
                else
                {
                    BirlestirQuery += data + "=" + Request.QueryString[data].ToString() + "&";
                }



            }
            // When the URL had no marka key, it is added at the end, after a '&' only if other
            // keys were already written.
            if (BirlestirQuery.Length > 0)
            {
                if(Request.QueryString["marka"] == null)
                {
                    BirlestirQuery += "&" + "marka=" + FiltreDegeri;
                }
            }
            else
            {
                if(Request.QueryString["marka"] == null)
                {
                    BirlestirQuery += "marka=" + FiltreDegeri;

                }
            }

            // Redirecting turns the checkbox change into a fresh GET, so the page rebuilds the
            // filter from the new query string on a non-postback load.
            Response.Redirect("/servis-ve-saticilar?" + BirlestirQuery);
        }

        /// <summary>
        /// Same query-string rebuild as the brand handler, for the ticked type codes under the tip
        /// key.
        /// </summary>
        protected void TipCheck_ServerChange(object sender, EventArgs e)
        {
            string BirlestirQuery = "";
            string FiltreDegeri = "";
            // Codes are joined with '/' in repeater order, e.g. two ticked types t1 and t2 give
            // tip=t1/t2.
            foreach (RepeaterItem item in TipRepet.Items)
            {
                HtmlInputCheckBox TipCheckbox = (HtmlInputCheckBox)item.FindControl("TipCheck");
                Label TipCodeLabel = (Label)item.FindControl("TipKodu");
                if (TipCheckbox.Checked)
                {
                    string SecilenKod = TipCodeLabel.Text;
                    if (FiltreDegeri == "")
                    {
                        FiltreDegeri = SecilenKod;
                    }
                    else
                    {
                        FiltreDegeri = FiltreDegeri + "/" + SecilenKod;
                    }
                }
            }

            foreach (string data in Request.QueryString.AllKeys)
            {
                //Sondaki Parametre İse & Ayırmadan Görürer
                if (Request.QueryString.AllKeys[Request.QueryString.AllKeys.Length - 1] == data)
                {
                    if (data == "tip")
                    {
                        if (!string.IsNullOrEmpty(FiltreDegeri))
                        {
                            BirlestirQuery += "tip=" + FiltreDegeri;
                        }
                    }
                    else
                    {
                        BirlestirQuery += data + "=" + Request.QueryString[data].ToString();
                    }
                }
                else if (data == "tip")
                {
                    if (!string.IsNullOrEmpty(FiltreDegeri))
                    {
                        BirlestirQuery += "tip=" + FiltreDegeri + "&";
                    }
                }
                else
                {
                    BirlestirQuery += data + "=" + Request.QueryString[data].ToString() + "&";
                }
            }
            if (BirlestirQuery.Length > 0)
            {
                if (Request.QueryString["tip"] == null)
                {
                    BirlestirQuery += "&" + "tip=" + FiltreDegeri;
                }
            }
            else
            {
                if (Request.QueryString["tip"] == null)
                {
                    BirlestirQuery += "tip=" + FiltreDegeri;
                }
            }

            Response.Redirect("/servis-ve-saticilar?" + BirlestirQuery);
        }

        /// <summary>
        /// Same query-string rebuild as the brand handler, for the ticked group codes under the
        /// grup key.
        /// </summary>
        protected void GrupCheck_ServerChange(object sender, EventArgs e)
        {
            string BirlestirQuery = "";
            string FiltreDegeri = "";
            foreach (RepeaterItem item in GrupRepet.Items)
            {
                HtmlInputCheckBox GrupCheckbox = (HtmlInputCheckBox)item.FindControl("GrupCheck");
                Label GrupCodeLabel = (Label)item.FindControl("GrupKodu");
                if (GrupCheckbox.Checked)
                {
                    string SecilenKod = GrupCodeLabel.Text;
                    if (FiltreDegeri == "")
                    {
                        FiltreDegeri = SecilenKod;
                    }
                    else
                    {
                        FiltreDegeri = FiltreDegeri + "/" + SecilenKod;
                    }
                }
            }

            foreach (string data in Request.QueryString.AllKeys)
            {
                //Sondaki Parametre İse & Ayırmadan Görürer
                if (Request.QueryString.AllKeys[Request.QueryString.AllKeys.Length - 1] == data)
                {
                    if (data == "grup")
                    {
                        if (!string.IsNullOrEmpty(FiltreDegeri))
                        {
                            BirlestirQuery += "grup=" + FiltreDegeri;
                        }
                    }
                    else
                    {
                        BirlestirQuery += data + "=" + Request.QueryString[data].ToString();
                    }
                }
                else if (data == "grup")
                {
                    if (!string.IsNullOrEmpty(FiltreDegeri))
                    {
                        BirlestirQuery += "grup=" + FiltreDegeri + "&";
                    }
                }
                else
                {
                    BirlestirQuery += data + "=" + Request.QueryString[data].ToString() + "&";
                }
            }
            if (BirlestirQuery.Length > 0)
            {
                if (Request.QueryString["grup"] == null)
                {
                    BirlestirQuery += "&" + "grup=" + FiltreDegeri;
                }
            }
            else
            {
                if (Request.QueryString["grup"] == null)
                {
                    BirlestirQuery += "grup=" + FiltreDegeri;
                }
            }

            Response.Redirect("/servis-ve-saticilar?" + BirlestirQuery);
        }

        /// <summary>
        /// Puts the chosen province id under the il key, replacing an existing il value or
        /// appending one, then redirects so Page_Load filters on it and IlSec_Load binds its
        /// districts.
        /// </summary>
        protected void IlSec_SelectedIndexChanged(object sender, EventArgs e)
        {
            string BirlestirQuery = "";
            string FiltreDegeri = "";
            // The selected item's value is the province id bound from the iller table.
            if (IlSec.SelectedItem.Selected)
            {
                FiltreDegeri = IlSec.SelectedItem.Value;
            }

            foreach (string data in Request.QueryString.AllKeys)
            {
                //Sondaki Parametre İse & Ayırmadan Görürer
                if (Request.QueryString.AllKeys[Request.QueryString.AllKeys.Length - 1] == data)
                {
                    if (data == "il")
                    {
                        if (!string.IsNullOrEmpty(FiltreDegeri))
                        {
                            BirlestirQuery += "il=" + FiltreDegeri;
                        }
                    }
                    else
                    {
                        BirlestirQuery += data + "=" + Request.QueryString[data].ToString();
                    }
                }
                else if (data == "il")
                {
                    if (!string.IsNullOrEmpty(FiltreDegeri))
                    {
                        BirlestirQuery += "il=" + FiltreDegeri + "&";
                    }
                }
                else
                {
                    BirlestirQuery += data + "=" + Request.QueryString[data].ToString() + "&";
                }
            }
            if (BirlestirQuery.Length > 0)
            {
                if (Request.QueryString["il"] == null)
                {
                    BirlestirQuery += "&" + "il=" + FiltreDegeri;
                }
            }
            else
            {
                if (Request.QueryString["il"] == null)
                {
                    BirlestirQuery += "il=" + FiltreDegeri;
                }
            }

            Response.Redirect("/servis-ve-saticilar?" + BirlestirQuery);
        }

        /// <summary>
        /// Fills the district dropdown with the districts of the province named in the il query
        /// string; without that key, or on a postback, the list is not rebound here.
        /// </summary>
        protected void IlSec_Load(object sender, EventArgs e)
        {
            string yol = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection bag = new SqlConnection(yol);
            if (!IsPostBack && !string.IsNullOrEmpty(Request.QueryString["il"]))
            {
                SqlCommand cmd = new SqlCommand("Select id, ilceadi from ilceler Where sehirid=@sehirid", bag);
                // The province id is passed as a command parameter rather than concatenated into
                // the SQL text.
                cmd.Parameters.AddWithValue("@sehirid", Request.QueryString["il"]);
                try
                {
                    // Any error while loading districts is swallowed, which leaves the district
                    // list unbound.
                    bag.Open();
                    SqlDataReader dr = cmd.ExecuteReader();
                    IlceSec.DataSource = dr;
                    IlceSec.DataValueField = "id";
                    IlceSec.DataTextField = "ilceadi";
                    IlceSec.DataBind();
                    dr.Close();
                }
                catch
                {
                }
                bag.Close();
            }
        }

        /// <summary>
        /// Puts the chosen district id under the ilceler key, replacing or appending it with the
        /// same key-by-key rebuild, and redirects so Page_Load adds the district filter.
        /// </summary>
        protected void IlceSec_SelectedIndexChanged(object sender, EventArgs e)
        {
            string BirlestirQuery = "";
            string FiltreDegeri = "";
            if (IlceSec.SelectedItem.Selected)
            {
                FiltreDegeri = IlceSec.SelectedItem.Value;
            }

            foreach (string data in Request.QueryString.AllKeys)
            {
                //Sondaki Parametre İse & Ayırmadan Görürer
                if (Request.QueryString.AllKeys[Request.QueryString.AllKeys.Length - 1] == data)
                {
                    if (data == "ilceler")
                    {
                        if (!string.IsNullOrEmpty(FiltreDegeri))
                        {
                            BirlestirQuery += "ilceler=" + FiltreDegeri;
                        }
                    }
                    else
                    {
                        BirlestirQuery += data + "=" + Request.QueryString[data].ToString();
                    }
                }
                else if (data == "ilceler")
                {
                    if (!string.IsNullOrEmpty(FiltreDegeri))
                    {
                        BirlestirQuery += "ilceler=" + FiltreDegeri + "&";
                    }
                }
                else
                {
                    BirlestirQuery += data + "=" + Request.QueryString[data].ToString() + "&";
                }
            }
            if (BirlestirQuery.Length > 0)
            {
                if (Request.QueryString["ilceler"] == null)
                {
                    BirlestirQuery += "&" + "ilceler=" + FiltreDegeri;
                }
            }
            else
            {
                // Here, when no keys were written at all, the value is added under the key ilce.
                if (Request.QueryString["ilce"] == null)
                {
                    BirlestirQuery += "ilce=" + FiltreDegeri;
                }
            }

            Response.Redirect("/servis-ve-saticilar?" + BirlestirQuery);
        }

        /// <summary>
        /// Redirects to the bare page path, dropping every query-string key, so the next load shows
        /// the unfiltered default list.
        /// </summary>
        protected void FilitreReset_ServerClick(object sender, EventArgs e)
        {
            Response.Redirect("servis-ve-saticilar");
        }

        /// <summary>
        /// Puts the search text under the arama key and redirects; Page_Load later splits it on '/'
        /// into separate name matches.
        /// </summary>
        protected void SerSatSearch_TextChanged(object sender, EventArgs e)
        {
            string BirlestirQuery = "";
            // The text is URL-encoded so spaces, '&' or '=' in the search cannot split the rebuilt
            // query string; the other handlers write their values without encoding.
            string FiltreDegeri = HttpUtility.UrlEncode(SerSatSearch.Text);

            foreach (string data in Request.QueryString.AllKeys)
            {
                //Sondaki Parametre İse & Ayırmadan Görürer
                if (Request.QueryString.AllKeys[Request.QueryString.AllKeys.Length - 1] == data)
                {
                    if (data == "arama")
                    {
                        if (!string.IsNullOrEmpty(FiltreDegeri))
                        {
                            BirlestirQuery += "arama=" + FiltreDegeri;
                        }
                    }
                    else
                    {
                        BirlestirQuery += data + "=" + Request.QueryString[data].ToString();
                    }
                }
                else if (data == "arama")
                {
                    if (!string.IsNullOrEmpty(FiltreDegeri))
                    {
                        BirlestirQuery += "arama=" + FiltreDegeri + "&";
                    }
                }
                else
                {
                    BirlestirQuery += data + "=" + Request.QueryString[data].ToString() + "&";
                }
            }
            if (BirlestirQuery.Length > 0)
            {
                if (Request.QueryString["arama"] == null)
                {
                    BirlestirQuery += "&" + "arama=" + FiltreDegeri;
                }
            }
            else
            {
                if (Request.QueryString["arama"] == null)
                {
                    BirlestirQuery += "arama=" + FiltreDegeri;
                }
            }

            Response.Redirect("/servis-ve-saticilar?" + BirlestirQuery);
        }

        /// <summary>
        /// Advances the firma-yukle page number by one and redirects, so Page_Load fetches ten more
        /// rows per page while keeping the current filters.
        /// </summary>
        protected void DahaCokFirma_ServerClick(object sender, EventArgs e)
        {
            // Shows the loading image and sets its source during this postback.
            Yukleyici.Visible = true;
            Yukleyici.Attributes.Add("src", "/img/loading.svg");
            string BirlestirQuery = "";
            string YeniSayfa;
            int Sayfa = 0;
            if (Request.QueryString["firma-yukle"] != null)
            {
                Sayfa = int.Parse(Request.QueryString["firma-yukle"]);
            }

            // A missing or zero page counts as the first screen of 12 rows, so the next page is 2;
            // firma-yukle=2 becomes 3, which Page_Load turns into 30 rows.
            if (Sayfa > 0)
            {
                YeniSayfa = (Sayfa + 1).ToString();
            }
            else
            {
                YeniSayfa = "2";
            }

            // The page key is replaced in place when present and otherwise appended at the end, in
            // the same way as the filter handlers.
            foreach (string data in Request.QueryString.AllKeys)
            {
                //Sondaki Parametre İse & Ayırmadan Görürer
                if (Request.QueryString.AllKeys[Request.QueryString.AllKeys.Length - 1] == data)
                {
                    if (data == "firma-yukle")
                    {
                        if (!string.IsNullOrEmpty(YeniSayfa))
                        {
                            BirlestirQuery += "firma-yukle=" + YeniSayfa;
                        }
                    }
                    else
                    {
                        BirlestirQuery += data + "=" + Request.QueryString[data].ToString();
                    }
                }
                else if (data == "firma-yukle")
                {
                    if (!string.IsNullOrEmpty(YeniSayfa))
                    {
                        BirlestirQuery += "firma-yukle=" + YeniSayfa + "&";
                    }
                }
                else
                {
                    BirlestirQuery += data + "=" + Request.QueryString[data].ToString() + "&";
                }
            }
            if (BirlestirQuery.Length > 0)
            {
                if (Request.QueryString["firma-yukle"] == null)
                {
                    BirlestirQuery += "&" + "firma-yukle=" + YeniSayfa;
                }
            }
            else
            {
                if (Request.QueryString["firma-yukle"] == null)
                {
                    BirlestirQuery += "firma-yukle=" + YeniSayfa;
                }
            }

            // Because the redirect keeps every other key, the filter clause and the page size are
            // both rebuilt from the new URL.
            Response.Redirect("/servis-ve-saticilar?" + BirlestirQuery);
        }
    }
}
