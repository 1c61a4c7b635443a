/*
 * Builds a product listing page. On a first GET it binds six filter repeaters, then reads the
 * marka, grup, tur, tip, cins and kapasite query keys in that fixed order and turns their
 * slash-separated codes into one Where clause for urunler_tablosu. The clause text passes between
 * blocks in WhereCommandQuery and is copied into the IdTasi label. The matching values collect in
 * filtreDegerleri, so FiltreParametresi and FiltreParametreleriniEkle keep placeholder numbers and
 * bound parameters in step. The radio handlers and the load-more and reset buttons never query
 * anything; they rebuild the query string and redirect, so the next GET runs Page_Load again with
 * the new filters. A route value urun_id switches the page to a single-product detail view, and
 * UrunAra_TextChanged rebinds the list by name search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Configuration;
using System.Data.SqlClient;
using System.Web.Services;
using System.Net.Http;
using System.Web.Script.Serialization;
using System.Xml.Serialization;

namespace LorveRia
{
    public partial class urunlerimiz : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            // The connection string named baglanti is read on every request, postbacks included.
            // The single conn object is then opened and closed around each query in turn. Each
            // block must leave it closed before the next Open, because opening a SqlConnection
            // that is already open throws.
            string con = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection conn = new SqlConnection(con);
            conn.Open();
            SqlCommand cmdsqlseo = new SqlCommand("Select * From  seo_tablosus Where seo_sayfasi_id=@seo_sayfasi_id", conn);
            // The fixed id 3 is bound as a VarChar parameter rather than pasted into the SQL text.
            // Only the first matching row is used. If none matches, the title and meta tags keep
            // whatever the markup gave them.
            cmdsqlseo.Parameters.Add("@seo_sayfasi_id", System.Data.SqlDbType.VarChar).Value = 3;

            SqlDataReader drseo = cmdsqlseo.ExecuteReader();
            if (drseo.Read())
            {
                // The title joins two columns with a hyphen: seo_sayfa_text "A" and seo_baslik "B"
                // give the title "A-B".
                this.Page.Title = drseo["seo_sayfa_text"].ToString() + "-" + drseo["seo_baslik"].ToString();
                this.Page.MetaDescription = drseo["seo_aciklama"].ToString();
                this.Page.MetaKeywords = drseo["seo_key"].ToString();
                // The reader is closed only when a row was read, but conn.Close just below runs in
                // either case.
                drseo.Close();
            }
            conn.Close();






            // The filter lists are bound only on a GET. On a postback the repeaters are rebuilt
            // from view state, and the ServerChange handlers read each item's radio and code label
            // from those rebuilt items.
            if (!IsPostBack)
            {
                //Marka Tekrar
                conn.Open();
                // Only rows whose urun_marka_durumu is 1 are offered. The COUNT query further down
                // uses the same condition, so markatop counts exactly the rows bound here.
                SqlCommand cmdsqlmarka = new SqlCommand("Select * from marka_tablosu Where urun_marka_durumu=1", conn);
                // If the query or the binding throws, the empty catch leaves MarkaRepet unbound
                // and the page carries on. The finally block closes the connection so the next
                // Open in this method does not fail.
                try
                {
                    SqlDataReader dr = cmdsqlmarka.ExecuteReader();
                    MarkaRepet.DataSource = dr;
                    MarkaRepet.DataBind();
                    dr.Close();
                }
                catch
                {


                }
                finally
                {
                    conn.Close();
                }

                // Close on an already closed SqlConnection does nothing, so this second call has
                // no effect after the finally block.
                conn.Close();



                //Grup Tekrar
                conn.Open();
                // Same pattern as the marka list: only active grup rows are bound, and any
                // exception leaves GrupRepet empty.
                SqlCommand cmdsqlgrup = new SqlCommand("Select * from grup_tablosu Where urun_grup_durumu=1", conn);
                try
                {
                    SqlDataReader dr = cmdsqlgrup.ExecuteReader();
                    GrupRepet.DataSource = dr;
                    GrupRepet.DataBind();
                    dr.Close();
                }
                catch
                {


                }
                finally
                {
                    conn.Close();
                }

                conn.Close();


                //Tip Tekrar
                conn.Open();
                // Active tip rows for TipRepet. A failure leaves the list unbound without stopping
                // the rest of Page_Load.
                SqlCommand cmdsqltip = new SqlCommand("Select * from tip_tablosu Where urun_tip_durumu=1", conn);
                try
                {
                    SqlDataReader dr = cmdsqltip.ExecuteReader();
                    TipRepet.DataSource = dr;
                    TipRepet.DataBind();
                    dr.Close();
                }
                catch
                {


                }
                finally
                {
                    conn.Close();
                }

                conn.Close();

                //Tur Tekrar
                conn.Open();
                // Active tur rows for TurRepet. The tur filter block below checks radios against
                // these items by their TurKodu label.
                SqlCommand cmdsqltur = new SqlCommand("Select * from tur_tablosu Where urun_tur_durumu=1", conn);
                try
                {
                    SqlDataReader dr = cmdsqltur.ExecuteReader();
                    TurRepet.DataSource = dr;
                    TurRepet.DataBind();
                    dr.Close();
                }
                catch
                {


                }
                finally
                {
                    conn.Close();
                }

                conn.Close();

                //Cins Tekrar
                conn.Open();
                // Active cins rows for CinsRepet. Like the others, the repeater must be bound
                // before the cins block below can mark its radio.
                SqlCommand cmdsqlcins = new SqlCommand("Select * from cins_tablosu Where urun_cins_durumu=1", conn);
                try
                {
                    SqlDataReader dr = cmdsqlcins.ExecuteReader();
                    CinsRepet.DataSource = dr;
                    CinsRepet.DataBind();
                    dr.Close();
                }
                catch
                {


                }
                finally
                {
                    conn.Close();
                }

                conn.Close();


                //Kapasite Tekrar
                conn.Open();
                // The capacity list starts with urun_kapasite_turu=2 rows. The grup block below
                // rebinds KapasiteRepet with urun_kapasite_turu=1 rows when grup 197514574 is
                // among the selected values.
                SqlCommand cmdsqlkapasite = new SqlCommand("Select * from kapasite_tablosu Where urun_kapasite_durumu=1 and urun_kapasite_turu=2", conn);
                try
                {
                    SqlDataReader dr = cmdsqlkapasite.ExecuteReader();
                    KapasiteRepet.DataSource = dr;
                    KapasiteRepet.DataBind();
                    dr.Close();
                }
                catch
                {


                }
                finally
                {
                    conn.Close();
                }

                conn.Close();
            }

            //Query BirlestirQuery
            string BirlestirQuery = "";
            foreach (string s in Request.QueryString.AllKeys)
            {
                if (Request.QueryString.AllKeys[Request.QueryString.AllKeys.Length - 1] == s)
                {
                    BirlestirQuery = BirlestirQuery + s + "=" + Request.QueryString[s].ToString();
                }
                else
                {
                    BirlestirQuery = BirlestirQuery + s + "=" + Request.QueryString[s].ToString() + "&";
                }
            }



            // WhereCommandQuery accumulates the clause across all six filter blocks.
            // filtreDegerleri holds the raw codes in the order their placeholders were issued, and
            // index i of the list is bound as @filtre i. Neither may be reset or reordered between
            // the blocks and the two final queries.
            string WhereCommandQuery = "";
            List<string> filtreDegerleri = new List<string>();

            // Everything from here to the price loop runs only on a GET. That includes the clause
            // building, so filtreDegerleri and IdTasi.Text are always produced in the same pass
            // that executes them.
            if (!IsPostBack)
            {

                //Marka Tekrar
                conn.Open();
                // These counts are read once per first load. Only the brand count (markatop) is
                // used, in the threshold sum. COUNT always returns
                // one row, so the strings are never left empty.
                SqlCommand cmdsqlmarkaadet = new SqlCommand("Select COUNT(urun_marka_kodu) AS MARKATOPLAM from marka_tablosu Where urun_marka_durumu=1", conn);
                SqlDataReader drmarkaadet = cmdsqlmarkaadet.ExecuteReader();
                string markatop = "";
                if (drmarkaadet.Read())
                {
                    markatop = drmarkaadet["MARKATOPLAM"].ToString();
                    drmarkaadet.Close();
                }
                conn.Close();


                //Tur Tekrar
                conn.Open();
                SqlCommand cmdsqlturadet = new SqlCommand("Select COUNT(urun_tur_kodu) AS TURTOPLAMI from tur_tablosu Where urun_tur_durumu=1", conn);
                SqlDataReader drturadet = cmdsqlturadet.ExecuteReader();
                string turtop = "";
                if (drturadet.Read())
                {
                    turtop = drturadet["TURTOPLAMI"].ToString();
                    drturadet.Close();
                }
                conn.Close();


                //Tip Tekrar
                conn.Open();
                SqlCommand cmdsqltipadet = new SqlCommand("Select COUNT(urun_tip_kodu) AS TIPTOPLAMI from tip_tablosu Where urun_tip_durumu=1", conn);
                SqlDataReader drtipadet = cmdsqltipadet.ExecuteReader();
                string tiptop = "";
                if (drtipadet.Read())
                {
                    tiptop = drtipadet["TIPTOPLAMI"].ToString();
                    drtipadet.Close();
                }
                conn.Close();



                //Cins Tekrar
                conn.Open();
                SqlCommand cmdsqlcinsadet = new SqlCommand("Select COUNT(urun_cins_kodu) AS CINSTOPLAMI from cins_tablosu Where urun_cins_durumu=1", conn);
                SqlDataReader drcinsadet = cmdsqlcinsadet.ExecuteReader();
                string cinstop = "";
                if (drcinsadet.Read())
                {
                    cinstop = drcinsadet["CINSTOPLAMI"].ToString();
                    drcinsadet.Close();
                }
                conn.Close();



                //Kapasite Tekrar
                conn.Open();
                SqlCommand cmdsqlkapasiteadet = new SqlCommand("Select COUNT(urun_kapasite_kodu) AS KAPASITETOPLAM from kapasite_tablosu Where urun_kapasite_durumu=1", conn);
                SqlDataReader drkapasiteadet = cmdsqlkapasiteadet.ExecuteReader();
                string kapasitetop = "";
                if (drkapasiteadet.Read())
                {
                    kapasitetop = drkapasiteadet["KAPASITETOPLAM"].ToString();
                    drkapasiteadet.Close();
                }
                conn.Close();


                //Grup Tekrar
                conn.Open();
                SqlCommand cmdsqlgrupadet = new SqlCommand("Select COUNT(urun_grup_kodu) AS GRUPTOPLAMI from grup_tablosu Where urun_grup_durumu=1", conn);
                SqlDataReader drgrupadet = cmdsqlgrupadet.ExecuteReader();
                string gruptop = "";
                if (drgrupadet.Read())
                {
                    gruptop = drgrupadet["GRUPTOPLAMI"].ToString();
                    drgrupadet.Close();
                }
                conn.Close();

                //Marka Islem
                if (!string.IsNullOrEmpty(Request.QueryString["marka"]))
                {

                    // Toplam is the number of slash-separated segments. For "5/7/9", 5 characters
                    // minus 3 characters without slashes gives 2, plus 1 gives 3, which equals
                    // words.Length. An empty segment, such as the trailing one in "5/", still
                    // counts and becomes a parameter with an empty value.
                    string gelen = Request.QueryString["marka"].ToString();
                    int Toplam = gelen.Length - gelen.Replace("/", "").Length + 1;
                    string[] words = gelen.Split('/');
                    bool IlkKosul = false;
                    bool TekDeger = false;
                    bool ParantezKapat = false;
                    // The raw value is HTML-encoded into MarkaSay. Later blocks measure that
                    // label's length, and for codes made only of digits and slashes the encoding
                    // leaves the length unchanged.
                    MarkaSay.Text = HttpUtility.HtmlEncode(gelen);


                    // ToplamFiltre joins this value with the other five labels. None of those
                    // labels has been written yet in this request, so only the text they already
                    // carry adds to the length.
                    string ToplamFiltre = GrupSay.Text + TurSay.Text + KapasiteSay.Text + CinsSay.Text + gelen + TipSay.Text;
                    // The threshold grows with the number of active marka rows. With markatop 5 it
                    // is 5*9+4 = 49, so the " and (" branch is taken only when ToplamFiltre is
                    // longer than 49 characters.
                    int UzunlukEsigi = ((int.Parse(markatop) * 9) + 4);
                    // Several values are grouped into one parenthesised OR list. A single value
                    // sets TekDeger so it is joined with "and" or starts the Where clause.
                    if (Toplam > 1)
                    {

                        if (ToplamFiltre.Length > (UzunlukEsigi))
                        {
                            // Used when WhereCommandQuery already holds a Where clause, so this list is
                            // joined to it.
                            WhereCommandQuery = WhereCommandQuery + " and (";
                            IlkKosul = true;
                            TekDeger = false;
                            ParantezKapat = true;

                        }
                        else
                        {
                            // Opens the clause directly. For example, marka=5/7 with short labels
                            // produces " Where urun_aktif=1 and ( urun_marka_kodu = @filtre0  or
                            // urun_marka_kodu = @filtre1 )".
                            WhereCommandQuery = WhereCommandQuery + " Where urun_aktif=1 and (";
                            IlkKosul = true;
                            TekDeger = false;
                            ParantezKapat = true;
                        }
                    }
                    else
                    {
                        // With one value no bracket is opened and ParantezKapat stays false, so no
                        // ")" is added after the loop.
                        TekDeger = true;
                    }
                    // The first value after an opened bracket is written without a connector and
                    // clears IlkKosul. Later values in the same list take "or". With a single
                    // value, "and" is used when WhereCommandQuery is non-empty.
                    foreach (var word in words)
                    {

                        if (WhereCommandQuery != "")
                        {

                            if (IlkKosul)
                            {
                                // FiltreParametresi stores the code in filtreDegerleri and returns
                                // its placeholder. Only "@filtreN" enters the SQL text, never the
                                // code itself.
                                WhereCommandQuery = WhereCommandQuery + " urun_marka_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                                IlkKosul = false;
                            }
                            else if (TekDeger)
                            {
                                WhereCommandQuery = WhereCommandQuery + " and urun_marka_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                            }
                            else
                            {
                                WhereCommandQuery = WhereCommandQuery + " or urun_marka_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                            }

                        }
                        else
                        {
                            // Only reached while WhereCommandQuery is still empty, so this adds the one
                            // Where clause and the urun_aktif=1 condition. Later blocks then see a
                            // non-empty WhereCommandQuery and append to it.
                            WhereCommandQuery = WhereCommandQuery + " Where urun_aktif=1 and urun_marka_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                        }
                        // Every item whose MarkaKodu label equals the current value gets its radio
                        // checked. The list then shows the active filter after the redirect, and
                        // with several values each matching item is checked.
                        foreach (RepeaterItem item in MarkaRepet.Items)
                        {
                            HtmlInputRadioButton MarkaCheck = (HtmlInputRadioButton)item.FindControl("MarkaCheck");
                            Label MarkaKodu = (Label)item.FindControl("MarkaKodu");
                            if (MarkaKodu.Text == word)
                            {
                                MarkaCheck.Checked = true;
                            }
                        }
                    }


                    // ParantezKapat is set only in the branches that opened a bracket, so each "("
                    // written by this block gets exactly one ")".
                    if (ParantezKapat)
                    {
                        WhereCommandQuery = WhereCommandQuery + ")";
                    }
                    // IdTasi holds the combined clause so far. Each later block reads WhereCommandQuery,
                    // not IdTasi, and overwrites IdTasi with the longer clause. The block order
                    // marka, grup, tur, tip, cins, kapasite fixes the clause order and the
                    // parameter numbering.
                    IdTasi.Text = WhereCommandQuery;

                }


                //Grup Islem
                if (!string.IsNullOrEmpty(Request.QueryString["grup"]))
                {

                    // Same segment counting and flag setup as the marka block. The value is
                    // written to GrupSay before the length test, so later blocks see it.
                    string gelen = Request.QueryString["grup"].ToString();
                    int Toplam = gelen.Length - gelen.Replace("/", "").Length + 1;
                    string[] words = gelen.Split('/');
                    bool IlkKosul = false;
                    bool TekDeger = false;
                    bool ParantezKapat = false;
                    GrupSay.Text = HttpUtility.HtmlEncode(gelen);


                    // Here the test depends only on this value's own length: " and (" is chosen
                    // when the other labels together hold more than one character. For marka=12
                    // and grup=3/4 with the other labels empty, ToplamFiltre is "123/4" (5
                    // characters) against 3+1 = 4, so " and (" is appended to the marka clause.
                    string ToplamFiltre = MarkaSay.Text + KapasiteSay.Text + CinsSay.Text + gelen + TipSay.Text;

                    if (Toplam > 1)
                    {

                        if (ToplamFiltre.Length > (gelen.Length + 1))
                        {
                            WhereCommandQuery = WhereCommandQuery + " and (";
                            IlkKosul = true;
                            TekDeger = false;
                            ParantezKapat = true;

                        }
                        else
                        {
                            WhereCommandQuery = WhereCommandQuery + " Where urun_aktif=1 and (";
                            IlkKosul = true;
                            ParantezKapat = true;
                        }
                    }
                    else
                    {
                        TekDeger = true;
                    }
                    foreach (var word in words)
                    {

                        if (WhereCommandQuery != "")
                        {

                            if (IlkKosul)
                            {
                                // The first value after the opened bracket takes no connector.
                                // IlkKosul is then cleared so the remaining values are joined with
                                // "or".
                                WhereCommandQuery = WhereCommandQuery + " urun_grup_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                                IlkKosul = false;
                            }
                            else if (TekDeger)
                            {
                                WhereCommandQuery = WhereCommandQuery + " and urun_grup_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                            }
                            else
                            {
                                WhereCommandQuery = WhereCommandQuery + " or urun_grup_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                            }

                        }
                        else
                        {
                            // Reached only when no earlier block wrote a clause, so grup alone
                            // produces " Where urun_aktif=1 and urun_grup_kodu = @filtre0 ".
                            WhereCommandQuery = WhereCommandQuery + " Where urun_aktif=1 and urun_grup_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                        }
                        //Radio Live
                        foreach (RepeaterItem item in GrupRepet.Items)
                        {
                            HtmlInputRadioButton GrupCheck = (HtmlInputRadioButton)item.FindControl("GrupCheck");
                            Label GrupKodu = (Label)item.FindControl("GrupKodu");
                            // Matching is an exact string comparison between the label text and
                            // the query segment, so leading zeros or spaces in the URL stop the
                            // radio from being checked.
                            if (GrupKodu.Text == word)
                            {
                                GrupCheck.Checked = true;
                            }
                        }

                        // Each value is checked on its own, so this runs whenever 197514574 is any
                        // one of the grup values. It hides the TipDIV, CinsDIV and KapasiteDIV
                        // panels and swaps KapasiteRepet's turu=2 rows for turu=1 rows. The
                        // kapasite block further down checks its radios against this rebound list.
                        if (word == "197514574")
                        {
                            TipDIV.Visible = false;
                            CinsDIV.Visible = false;
                            KapasiteDIV.Visible = false;
                            KapasiteRepet.DataSource = null;



                            //Kapasite Tekrar
                            conn.Open();
                            SqlCommand cmdsqlkapasite = new SqlCommand("Select * from kapasite_tablosu Where urun_kapasite_durumu=1 and urun_kapasite_turu=1", conn);
                            try
                            {
                                SqlDataReader dr = cmdsqlkapasite.ExecuteReader();
                                KapasiteRepet.DataSource = dr;
                                KapasiteRepet.DataBind();
                                dr.Close();
                            }
                            catch
                            {


                            }
                            finally
                            {
                                conn.Close();
                            }

                            conn.Close();

                            // This reads the raw tur value, so it matches only when tur holds
                            // exactly one of these two codes with no slash. KapasiteDIV is already
                            // hidden a few lines up, and the tur block runs later and can still
                            // set it visible again.
                            if (Request.QueryString["tur"] == "849418013" || Request.QueryString["tur"] == "777474901")
                            {
                                KapasiteDIV.Visible = false;
                            }

                        }

                    }


                    if (ParantezKapat)
                    {
                        WhereCommandQuery = WhereCommandQuery + ")";
                    }
                    // IdTasi now holds the marka clause, if any, with the grup part appended, and
                    // the tur block continues from WhereCommandQuery.
                    IdTasi.Text = WhereCommandQuery;

                }





                //Tur Islem
                if (!string.IsNullOrEmpty(Request.QueryString["tur"]))
                {

                    string gelen = Request.QueryString["tur"].ToString();
                    int Toplam = gelen.Length - gelen.Replace("/", "").Length + 1;
                    string[] words = gelen.Split('/');
                    bool IlkKosul = false;
                    bool TekDeger = false;
                    bool ParantezKapat = false;
                    TurSay.Text = HttpUtility.HtmlEncode(gelen);


                    // ToplamFiltre here includes MarkaSay and GrupSay, which earlier blocks in
                    // this request have filled whenever those keys were present. That is what
                    // pushes the length over gelen.Length+1 and selects the " and (" branch.
                    string ToplamFiltre = MarkaSay.Text + GrupSay.Text + KapasiteSay.Text + CinsSay.Text + gelen + TipSay.Text;
                    if (Toplam > 1)
                    {

                        if (ToplamFiltre.Length > (gelen.Length + 1))
                        {
                            WhereCommandQuery = WhereCommandQuery + " and (";
                            IlkKosul = true;
                            TekDeger = false;
                            ParantezKapat = true;
                        }
                        else
                        {
                            // Opens the clause when no earlier clause was detected.
                            WhereCommandQuery = WhereCommandQuery + " where urun_aktif=1 and (";
                            IlkKosul = true;
                            TekDeger = false;
                            ParantezKapat = true;
                        }
                    }
                    else
                    {
                        TekDeger = true;
                    }
                    foreach (var word in words)
                    {

                        if (WhereCommandQuery != "")
                        {

                            if (IlkKosul)
                            {
                                // Same connector rules as the earlier blocks. The placeholder
                                // numbers continue from where grup stopped: with one marka and two
                                // grup values, the first tur value becomes @filtre3.
                                WhereCommandQuery = WhereCommandQuery + " urun_tur_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                                IlkKosul = false;
                            }
                            else if (TekDeger)
                            {
                                WhereCommandQuery = WhereCommandQuery + " and urun_tur_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                            }
                            else
                            {
                                WhereCommandQuery = WhereCommandQuery + " or urun_tur_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                            }

                        }
                        else
                        {
                            // Uses an upper-case "Where" like the other blocks. SQL Server
                            // keywords are case-insensitive, so this and the lower-case bracket
                            // branch above produce equivalent SQL.
                            WhereCommandQuery = WhereCommandQuery + " Where urun_aktif=1 and urun_tur_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                        }




                        // These visibility steps run in order for each value, so later lines
                        // override earlier ones. For 849418013 the capacity panel ends up hidden
                        // by the last check below, and the kind panel is shown unless grup is 197514574.
                        if (word == "849418013")
                        {
                            CinsDIV.Visible = true;
                            KapasiteDIV.Visible = true;
                        }

                        // Compares the raw grup value, so it applies only when grup is exactly
                        // 197514574 with no other grup codes.
                        if (Request.QueryString["grup"] == "197514574" && word == "849418013")
                        {
                            CinsDIV.Visible = false;

                        }

                        // Because this block runs after the grup block, this shows KapasiteDIV
                        // again even when grup 197514574 hid it there.
                        if (word == "777474901")
                        {
                            KapasiteDIV.Visible = true;

                        }

                        // These two codes hide the capacity panel outright. A later value in the
                        // same tur list can still show it again, since the checks repeat for each
                        // value.
                        if (word == "782612241" || word == "425341396")
                        {
                            KapasiteDIV.Visible = false;
                        }

                        if (word == "849418013")
                        {
                            KapasiteDIV.Visible = false;
                        }



                        //Radio Live


                        foreach (RepeaterItem item in TurRepet.Items)
                        {
                            // Runs for each tur value, so several matching items can end up
                            // checked even though the controls are radio buttons.
                            HtmlInputRadioButton TurCheck = (HtmlInputRadioButton)item.FindControl("TurCheck");
                            Label TurKodu = (Label)item.FindControl("TurKodu");
                            if (TurKodu.Text == word)
                            {
                                TurCheck.Checked = true;
                            }
                        }
                    }


                    if (ParantezKapat)
                    {
                        WhereCommandQuery = WhereCommandQuery + ")";
                    }

                    // IdTasi is overwritten with the clause so far, including any closing bracket
                    // just added.
                    IdTasi.Text = WhereCommandQuery;

                }



                //Tip Islem
                if (!string.IsNullOrEmpty(Request.QueryString["tip"]))
                {

                    string gelen = Request.QueryString["tip"].ToString();
                    int Toplam = gelen.Length - gelen.Replace("/", "").Length + 1;
                    string[] words = gelen.Split('/');
                    bool IlkKosul = false;
                    bool TekDeger = false;
                    bool ParantezKapat = false;
                    // TipSay is set before the length test below, although that test measures
                    // gelen directly and does not read TipSay.
                    TipSay.Text = HttpUtility.HtmlEncode(gelen);


                    // The other labels include TurSay, written by the tur block that ran just
                    // before, so a tur filter alone is enough to select the " and (" branch here.
                    string ToplamFiltre = MarkaSay.Text + GrupSay.Text + KapasiteSay.Text + CinsSay.Text + gelen + TurSay.Text;
                    if (Toplam > 1)
                    {

                        if (ToplamFiltre.Length > (gelen.Length + 1))
                        {
                            WhereCommandQuery = WhereCommandQuery + " and (";
                            IlkKosul = true;
                            TekDeger = false;
                            ParantezKapat = true;
                        }
                        else
                        {
                            WhereCommandQuery = WhereCommandQuery + " Where urun_aktif=1 and (";
                            IlkKosul = true;
                            ParantezKapat = true;
                        }
                    }
                    else
                    {
                        TekDeger = true;
                    }

                    foreach (var word in words)
                    {

                        if (WhereCommandQuery != "")
                        {

                            if (IlkKosul)
                            {
                                // Placeholders keep counting across blocks, because
                                // filtreDegerleri is shared and FiltreParametresi numbers each
                                // value by its position in the list.
                                WhereCommandQuery = WhereCommandQuery + " urun_tip_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                                IlkKosul = false;
                            }
                            else if (TekDeger)
                            {
                                WhereCommandQuery = WhereCommandQuery + " and urun_tip_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                            }
                            else
                            {
                                WhereCommandQuery = WhereCommandQuery + " or urun_tip_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                            }

                        }
                        else
                        {
                            WhereCommandQuery = WhereCommandQuery + " Where urun_aktif=1 and urun_tip_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                        }



                        //Radio Live
                        foreach (RepeaterItem item in TipRepet.Items)
                        {
                            // TipRepet items exist only if the earlier tip binding succeeded. With
                            // an unbound repeater this loop checks nothing.
                            HtmlInputRadioButton TipCheck = (HtmlInputRadioButton)item.FindControl("TipCheck");
                            Label TipKodu = (Label)item.FindControl("TipKodu");
                            if (TipKodu.Text == word)
                            {
                                TipCheck.Checked = true;
                            }
                        }
                    }


                    if (ParantezKapat)
                    {
                        WhereCommandQuery = WhereCommandQuery + ")";
                    }
                    IdTasi.Text = WhereCommandQuery;

                }




                //Cins Islem
                if (!string.IsNullOrEmpty(Request.QueryString["cins"]))
                {

                    string gelen = Request.QueryString["cins"].ToString();
                    int Toplam = gelen.Length - gelen.Replace("/", "").Length + 1;
                    string[] words = gelen.Split('/');
                    bool IlkKosul = false;
                    bool TekDeger = false;
                    bool ParantezKapat = false;
                    CinsSay.Text = HttpUtility.HtmlEncode(gelen);


                    // For cins, the other labels are marka, grup, kapasite, tip and tur. Kapasite
                    // has not run yet in this request, so KapasiteSay adds only the text it
                    // already carries.
                    string ToplamFiltre = MarkaSay.Text + GrupSay.Text + KapasiteSay.Text + gelen + TipSay.Text + TurSay.Text;


                    if (Toplam > 1)
                    {

                        if (ToplamFiltre.Length > (gelen.Length + 1))
                        {
                            WhereCommandQuery = WhereCommandQuery + " and (";
                            IlkKosul = true;
                            TekDeger = false;
                            ParantezKapat = true;
                        }
                        else
                        {
                            WhereCommandQuery = WhereCommandQuery + " Where urun_aktif=1 and (";
                            IlkKosul = true;
                            ParantezKapat = true;
                        }
                    }
                    else
                    {
                        TekDeger = true;
                    }

                    foreach (var word in words)
                    {

                        if (WhereCommandQuery != "")
                        {

                            if (IlkKosul)
                            {
                                // The same connector pattern again: the first value after "("
                                // takes no connector, and later ones take "or".
                                WhereCommandQuery = WhereCommandQuery + " urun_cins_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                                IlkKosul = false;
                            }
                            else if (TekDeger)
                            {
                                WhereCommandQuery = WhereCommandQuery + " and urun_cins_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                            }
                            else
                            {
                                WhereCommandQuery = WhereCommandQuery + " or urun_cins_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                            }

                        }
                        else
                        {
                            WhereCommandQuery = WhereCommandQuery + " Where urun_aktif=1 and urun_cins_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                        }

                        //Radio Live
                        foreach (RepeaterItem item in CinsRepet.Items)
                        {
                            // Items come from CinsRepet as bound at the top of this GET. The grup
                            // rule above may have hidden CinsDIV, but the radios are still marked.
                            HtmlInputRadioButton CinsCheck = (HtmlInputRadioButton)item.FindControl("CinsCheck");
                            Label CinsKodu = (Label)item.FindControl("CinsKodu");
                            if (CinsKodu.Text == word)
                            {
                                CinsCheck.Checked = true;
                            }
                        }
                    }


                    if (ParantezKapat)
                    {
                        WhereCommandQuery = WhereCommandQuery + ")";
                    }

                    // After cins, only the kapasite block can extend the clause further.
                    IdTasi.Text = WhereCommandQuery;

                }


                //Kapasite Islem
                if (!string.IsNullOrEmpty(Request.QueryString["kapasite"]))
                {

                    string gelen = Request.QueryString["kapasite"].ToString();
                    int Toplam = gelen.Length - gelen.Replace("/", "").Length + 1;
                    string[] words = gelen.Split('/');
                    bool IlkKosul = false;
                    bool TekDeger = false;
                    bool ParantezKapat = false;
                    KapasiteSay.Text = HttpUtility.HtmlEncode(gelen);

                    // Kapasite is the last block, so every other label has already been written in
                    // this request and fully counts toward ToplamFiltre.
                    string ToplamFiltre = MarkaSay.Text + GrupSay.Text + gelen + CinsSay.Text + TipSay.Text + TurSay.Text;



                    if (Toplam > 1)
                    {

                        if (ToplamFiltre.Length > (gelen.Length + 1))
                        {
                            WhereCommandQuery = WhereCommandQuery + " and (";
                            IlkKosul = true;
                            TekDeger = false;
                            ParantezKapat = true;

                        }
                        else
                        {
                            WhereCommandQuery = WhereCommandQuery + " Where urun_aktif=1 and (";
                            IlkKosul = true;
                            ParantezKapat = true;
                        }
                    }
                    else
                    {
                        TekDeger = true;
                    }

                    foreach (var word in words)
                    {

                        if (WhereCommandQuery != "")
                        {

                            if (IlkKosul)
                            {
                                // After this block filtreDegerleri holds every code from all six
                                // keys in clause order, ready for FiltreParametreleriniEkle.
                                WhereCommandQuery = WhereCommandQuery + " urun_kapasite_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                                IlkKosul = false;
                            }
                            else if (TekDeger)
                            {
                                WhereCommandQuery = WhereCommandQuery + " and urun_kapasite_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                            }
                            else
                            {
                                WhereCommandQuery = WhereCommandQuery + " or urun_kapasite_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                            }

                        }
                        else
                        {
                            WhereCommandQuery = WhereCommandQuery + " Where urun_aktif=1 and urun_kapasite_kodu = " + FiltreParametresi(filtreDegerleri, word) + " ";
                        }

                        //Radio Live
                        foreach (RepeaterItem item in KapasiteRepet.Items)
                        {
                            HtmlInputRadioButton KapasiteCheck = (HtmlInputRadioButton)item.FindControl("KapasiteCheck");
                            Label KapasiteKodu = (Label)item.FindControl("KapasiteKodu");
                            if (KapasiteKodu.Text == word)
                            {
                                KapasiteCheck.Checked = true;
                            }
                        }
                    }


                    if (ParantezKapat)
                    {
                        WhereCommandQuery = WhereCommandQuery + ")";
                    }

                    // The final IdTasi.Text is the whole clause that the listing and count queries
                    // below append to their SQL.
                    IdTasi.Text = WhereCommandQuery;

                }



                // IdTasi.Text is empty when no filter block wrote a clause. In that case the
                // unfiltered list of active products is shown and no parameters are needed.
                if (IdTasi.Text == "")
                {


                    // urun-yukle counts load-more steps of ten rows each, so urun-yukle=3 fetches
                    // 30 rows. Without the key the first page shows 12. A non-numeric value makes
                    // int.Parse throw here, outside any try.
                    int urunyukle = 0;
                    if (Request.QueryString["urun-yukle"] != null)
                    {
                        urunyukle = (int.Parse(Request.QueryString["urun-yukle"]) * 10);
                    }
                    else
                    {
                        urunyukle = 12;
                    }



                    conn.Open();
                    // The query always starts at OFFSET 0 and only raises FETCH FIRST, so each
                    // load-more returns all earlier rows again plus the new ones. urunyukle is an
                    // int, so only digits enter the SQL text.
                    SqlCommand cmdsqlmulti = new SqlCommand("Select * from urunler_tablosu where urun_aktif=1 ORDER BY urun_id,siralama asc OFFSET 0 ROWS FETCH FIRST " + urunyukle + " ROWS ONLY", conn);
                    try
                    {
                        SqlDataReader dr = cmdsqlmulti.ExecuteReader();
                        UrunListele.DataSource = dr;
                        UrunListele.DataBind();
                        dr.Close();
                    }
                    catch
                    {


                    }
                    finally
                    {
                        conn.Close();
                    }
                    conn.Close();

                    conn.Open();
                    // IdTasi.Text is empty here, so this counts every active row in the table, as
                    // the list above shows them. No filter parameters are needed.
                    SqlCommand cmdsqlurunsay = new SqlCommand("Select Count(urun_id) AS SAY From urunler_tablosu where urun_aktif=1 " + IdTasi.Text, conn);
                    SqlDataReader drurunsay = cmdsqlurunsay.ExecuteReader();
                    if (drurunsay.Read())
                    {
                        // The load-more button is hidden when fewer than 10 active rows exist. The
                        // test is fixed at 10 whatever urunyukle is.
                        if (int.Parse(drurunsay["SAY"].ToString()) < 10)
                        {
                            DahaCokUrun.Visible = false;
                        }
                    }
                    conn.Close();
                }
                else
                {
                    // Same page-size rule as the unfiltered branch: a missing key gives 12 rows,
                    // and urun-yukle=2 gives 20.
                    int urunyukle = 0;
                    if (Request.QueryString["urun-yukle"] != null)
                    {
                        urunyukle = (int.Parse(Request.QueryString["urun-yukle"]) * 10);
                    }
                    else
                    {
                        urunyukle = 12;
                    }


                    conn.Open();
                    // IdTasi.Text supplies the whole Where clause built above, including its
                    // urun_aktif=1 condition, so nothing else is added here.
                    SqlCommand cmdsqlmulti = new SqlCommand("Select * from urunler_tablosu " + IdTasi.Text + " ORDER BY urun_id,siralama asc OFFSET 0 ROWS FETCH FIRST " + urunyukle + " ROWS ONLY", conn);
                    // The parameters must be added before ExecuteReader. Every @filtreN in the
                    // clause has a matching entry, because both came from FiltreParametresi in the
                    // same pass.
                    FiltreParametreleriniEkle(cmdsqlmulti, filtreDegerleri);

                    try
                    {

                        SqlDataReader dr = cmdsqlmulti.ExecuteReader();
                        UrunListele.DataSource = dr;
                        UrunListele.DataBind();
                        dr.Close();
                    }
                    catch
                    {


                    }
                    finally
                    {
                        conn.Close();
                    }

                    conn.Close();
                    conn.Open();
                    // The count uses the same clause as the list, so it counts every matching row,
                    // not just the ones fetched.
                    SqlCommand cmdsqlurunsay = new SqlCommand("Select Count(urun_id) AS SAY From urunler_tablosu " + IdTasi.Text, conn);
                    // The parameters are added again for this second command, because each
                    // SqlCommand has its own parameter collection.
                    FiltreParametreleriniEkle(cmdsqlurunsay, filtreDegerleri);
                    SqlDataReader drurunsay = cmdsqlurunsay.ExecuteReader();
                    if (drurunsay.Read())
                    {
                        if (int.Parse(drurunsay["SAY"].ToString()) < 10)
                        {
                            DahaCokUrun.Visible = false;
                        }
                        // A zero count shows the Uyari label. With a count of 0 the < 10 test
                        // above has already hidden the load-more button too.
                        if (int.Parse(drurunsay["SAY"].ToString()) < 1)
                        {
                            Uyari.Visible = true;
                        }
                    }
                    conn.Close();
                }


                //fiyatGoster

                foreach (RepeaterItem item in UrunListele.Items)
                {
                    // Runs right after UrunListele was bound on this GET, so each item's fiyati
                    // label holds that product's bound value.
                    Label fiyatgoster = (Label)item.FindControl("fiyatgoster");
                    Label fiyati = (Label)item.FindControl("fiyati");

                    // When the bound price text is empty, the fiyatgoster label is hidden for that
                    // item only.
                    if (fiyati.Text.Length < 1)
                    {
                        fiyatgoster.Visible = false;
                    }

                }
            }






            //urun Detay 
            if (RouteData.Values["urun_id"] != null)
            {
                //Detay goster
                UrunDetay.Visible = true;
                // Both variables get the same urun_slide_kodu. The second is kept for the
                // price-section check after the slide queries. If no product row matches, both
                // stay empty.
                string urun_slide_kodu = "";
                string urun_slide_kodu2 = "";

                conn.Open();
                // This lookup does not test urun_aktif, unlike the two detail queries below, so an
                // inactive product still supplies a slide code.
                SqlCommand cmdsqlurun = new SqlCommand("Select * From urunler_tablosu Where urun_id=@urun_id", conn);
                // The route value is passed as a VarChar parameter, so the product id from the URL
                // never becomes part of the SQL text.
                cmdsqlurun.Parameters.Add("@urun_id", System.Data.SqlDbType.VarChar).Value = RouteData.Values["urun_id"];

                SqlDataReader drurun = cmdsqlurun.ExecuteReader();
                if (drurun.Read())
                {
                    urun_slide_kodu = drurun["urun_slide_kodu"].ToString();
                    urun_slide_kodu2 = drurun["urun_slide_kodu"].ToString();

                }
                conn.Close();


                // The listing panel is hidden so only the detail view shows, even though the list
                // may have been bound above on this GET.
                UrunListesi.Visible = false;


                //Slide Resim
                conn.Open();
                // Rows with a NULL or empty image are filtered out so the slider gets no blank
                // slides. The same query is run again for the zoom view below.
                SqlCommand cmdsqlslide = new SqlCommand("SELECT * FROM urun_slide_resim WHERE urun_slide_resim IS NOT NULL and urun_slide_kodu=@urun_slide_kodu AND LEN(urun_slide_resim)>0", conn);
                // The slide code read above selects the images. An empty code from a missing
                // product is still sent as a parameter.
                cmdsqlslide.Parameters.Add("@urun_slide_kodu", System.Data.SqlDbType.VarChar).Value = urun_slide_kodu;
                try
                {

                    SqlDataReader dr = cmdsqlslide.ExecuteReader();
                    urunslider.DataSource = dr;
                    urunslider.DataBind();
                    dr.Close();
                }
                catch
                {


                }
                finally
                {
                    conn.Close();
                }

                conn.Close();

                //Slide Zoom
                conn.Open();
                // The zoom repeater runs the same query as the slider, so both show the same
                // images in the same order.
                SqlCommand cmdsqlslidezoom = new SqlCommand("SELECT * FROM urun_slide_resim WHERE urun_slide_resim IS NOT NULL and urun_slide_kodu=@urun_slide_kodu AND LEN(urun_slide_resim)>0", conn);
                cmdsqlslidezoom.Parameters.Add("@urun_slide_kodu", System.Data.SqlDbType.VarChar).Value = urun_slide_kodu;
                try
                {

                    SqlDataReader dr = cmdsqlslidezoom.ExecuteReader();
                    urunsliderzoom.DataSource = dr;
                    urunsliderzoom.DataBind();
                    dr.Close();
                }
                catch
                {


                }
                finally
                {
                    conn.Close();
                }

                conn.Close();

                //Urun adi ust kisim
                conn.Open();
                // Requires urun_aktif=1, so for an inactive or unknown id UrunDetaylari has no
                // items and the loops over it below change nothing.
                SqlCommand cmdsqlUurundetay = new SqlCommand("Select * from urunler_tablosu Where urun_aktif=1 and urun_id=@urun_id", conn);
                cmdsqlUurundetay.Parameters.Add("@urun_id", System.Data.SqlDbType.VarChar).Value = RouteData.Values["urun_id"];
                try
                {

                    SqlDataReader dr = cmdsqlUurundetay.ExecuteReader();
                    UrunDetaylari.DataSource = dr;
                    UrunDetaylari.DataBind();
                    dr.Close();
                }
                catch
                {


                }
                finally
                {
                    conn.Close();
                }

                conn.Close();

                // Runs after UrunDetaylari is bound above, so it sees the detail item.
                foreach (RepeaterItem item in UrunDetaylari.Items)
                {
                    HtmlControl FiyatKismi = (HtmlControl)item.FindControl("FiyatKismi");
                    // FiyatKismi is hidden when the product has no slide code, using the copy read
                    // before the slide queries.
                    if (urun_slide_kodu2.Length < 1)
                    {
                        FiyatKismi.Visible = false;
                    }
                }

                //Urun Bilgileri Alt kisim
                conn.Open();
                // The same row is bound to a second repeater for the lower part of the detail
                // view.
                SqlCommand cmdsqlurundetayaltkisim = new SqlCommand("Select * from urunler_tablosu Where urun_aktif=1 and urun_id=@urun_id", conn);
                cmdsqlurundetayaltkisim.Parameters.Add("@urun_id", System.Data.SqlDbType.VarChar).Value = RouteData.Values["urun_id"];
                try
                {

                    SqlDataReader dr = cmdsqlurundetayaltkisim.ExecuteReader();
                    UrunDetaylarialtkisim.DataSource = dr;
                    UrunDetaylarialtkisim.DataBind();
                    dr.Close();
                }
                catch
                {


                }
                finally
                {
                    conn.Close();
                }

                conn.Close();

                foreach (RepeaterItem item in UrunDetaylarialtkisim.Items)
                {
                    //Moblie
                    Label mobil = (Label)item.FindControl("mobil");
                    //Desktop
                    Label desktop = (Label)item.FindControl("desktop");


                    // The control named Label1 holds the video value. When it is empty, both the
                    // mobil and desktop labels are hidden for that item.
                    Label video = (Label)item.FindControl("Label1");

                    if (video.Text.Length < 1)
                    {
                        mobil.Visible = false;
                        desktop.Visible = false;
                    }




                }




            }

            // This loop sits outside the route check, so it runs on every request. Without a
            // detail binding UrunDetaylari has no items and nothing happens.
            foreach (RepeaterItem item in UrunDetaylari.Items)
            {
                //Urun Fiyat
                Label urunfiyati = (Label)item.FindControl("urunfiyati");

                HtmlControl FiyatBirim = (HtmlControl)item.FindControl("FiyatBirim");


                // FiyatBirim is hidden only when the price text is exactly empty; a price made of
                // spaces keeps it visible.
                if (urunfiyati.Text == "")
                {
                    FiyatBirim.Visible = false;

                }


                // The inner loop walks all UrunDetaylari items again for each outer item. What it
                // sets depends only on each item's own GrupAdi, so repeating it changes nothing.
                foreach (RepeaterItem item2 in UrunDetaylari.Items)
                {
                    Label GrupAdi = (Label)item2.FindControl("GrupAdi");
                    Label TurAdi = (Label)item2.FindControl("TurAdi");
                    Label CinsAdi = (Label)item2.FindControl("CinsAdi");
                    Label TipAdi = (Label)item2.FindControl("TipAdi");
                    Label cizgi1 = (Label)item2.FindControl("cizgi1");
                    Label cizgi2 = (Label)item2.FindControl("cizgi2");

                    // GrupAdi is always shown. Only the exact texts VRF and Split turn further
                    // labels on, and this code never sets them false, so for other groups they
                    // keep the visibility from the markup.
                    GrupAdi.Visible = true;

                    if (GrupAdi.Text == "VRF")
                    {
                        TurAdi.Visible = true;
                        cizgi1.Visible = true;
                    }
                    if (GrupAdi.Text == "Split")
                    {
                        TurAdi.Visible = true;
                        CinsAdi.Visible = true;
                        TipAdi.Visible = true;
                        cizgi1.Visible = true;
                        cizgi2.Visible = true;
                    }

                }


            }
        }







        /// <summary>
        /// Runs on the postback after Page_Load, which skipped its GET-only blocks, so MarkaRepet's
        /// items come from view state. Every radio is cleared and then only the sender is checked.
        /// </summary>
        protected void MarkaCheck_ServerChange(object sender, EventArgs e)
        {

            foreach (RepeaterItem item in MarkaRepet.Items)
            {
                HtmlInputRadioButton MarkaCheck = (HtmlInputRadioButton)item.FindControl("MarkaCheck");
                MarkaCheck.Checked = false;

            }
            ((HtmlInputRadioButton)sender).Checked = true;



            string BirlestirQuery = "";
            string markaid = "";

            // markaid joins the codes of checked items with "/". Since only the sender stays
            // checked, it holds that item's code, for example "7".
            foreach (RepeaterItem item in MarkaRepet.Items)
            {
                HtmlInputRadioButton MarkaCheck = (HtmlInputRadioButton)item.FindControl("MarkaCheck");
                Label MarkaKodu = (Label)item.FindControl("MarkaKodu");
                if (MarkaCheck.Checked)
                {
                    string text = MarkaKodu.Text;

                    if (markaid == "")
                    {
                        markaid = text;
                    }
                    else if (markaid != "")
                    {
                        markaid = markaid + "/" + text;
                    }



                }
            }
            //Query BirlestirQuery
            foreach (string s in Request.QueryString.AllKeys)
            {
                // Rebuilds the query string key by key, swapping in the new marka value and ending
                // every pair but the last with "&". For ?grup=3&marka=5 and a click on code 7 this
                // gives "grup=3&marka=7".
                if (Request.QueryString.AllKeys[Request.QueryString.AllKeys.Length - 1] == s)
                {
                    if (s == "marka")
                    {
                        if (!string.IsNullOrEmpty(markaid))
                        {
                            BirlestirQuery = BirlestirQuery + "marka=" + markaid;
                        }
                    }
                    else
                    {
                        BirlestirQuery = BirlestirQuery + s + "=" + Request.QueryString[s].ToString();
                    }

                }
                else
                {
                    if (s == "marka")
                    {
                        if (!string.IsNullOrEmpty(markaid))
                        {
                            BirlestirQuery = BirlestirQuery + "marka=" + markaid + "&";
                        }
                    }
                    else
                    {
                        BirlestirQuery = BirlestirQuery + s + "=" + Request.QueryString[s].ToString() + "&";
                    }
                }
            }

            // When marka was absent it is appended: ?grup=3 becomes "grup=3&marka=7", and an empty
            // query string becomes "marka=7".
            if (BirlestirQuery.Length > 0)
            {
                if (Request.QueryString["marka"] == null)
                {
                    BirlestirQuery = BirlestirQuery + "&marka=" + markaid;
                }
            }
            else
            {
                if (Request.QueryString["marka"] == null)
                {
                    BirlestirQuery = BirlestirQuery + "marka=" + markaid;
                }
            }

            // Response.Redirect ends this request. The browser's follow-up GET is not a postback,
            // so Page_Load rebinds the lists and applies the new filters.
            Response.Redirect("/urunlerimiz?" + BirlestirQuery);


        }
        /// <summary>
        /// Same flow as MarkaCheck_ServerChange, but for the grup key and GrupRepet. Every other
        /// key, urun-yukle included, is copied unchanged into the new URL.
        /// </summary>
        protected void GrupCheck_ServerChange(object sender, EventArgs e)
        {

            foreach (RepeaterItem item in GrupRepet.Items)
            {
                HtmlInputRadioButton GrupCheck = (HtmlInputRadioButton)item.FindControl("GrupCheck");
                GrupCheck.Checked = false;

            }
            ((HtmlInputRadioButton)sender).Checked = true;



            string BirlestirQuery = "";
            string grupid = "";

            // Only the sender stays checked after the reset loop above, so grupid ends up as that
            // one item's GrupKodu text.
            foreach (RepeaterItem item in GrupRepet.Items)
            {
                HtmlInputRadioButton GrupCheck = (HtmlInputRadioButton)item.FindControl("GrupCheck");
                Label GrupKodu = (Label)item.FindControl("GrupKodu");
                if (GrupCheck.Checked)
                {
                    string text = GrupKodu.Text;

                    if (grupid == "")
                    {
                        grupid = text;
                    }
                    else if (grupid != "")
                    {
                        grupid = grupid + "/" + text;
                    }



                }
            }
            //Query BirlestirQuery
            foreach (string s in Request.QueryString.AllKeys)
            {
                // For ?marka=5&grup=3 and a click on grup code 4, this loop gives
                // "marka=5&grup=4", keeping the key order of the current URL.
                if (Request.QueryString.AllKeys[Request.QueryString.AllKeys.Length - 1] == s)
                {
                    if (s == "grup")
                    {
                        if (!string.IsNullOrEmpty(grupid))
                        {
                            BirlestirQuery = BirlestirQuery + "grup=" + grupid;
                        }
                    }
                    else
                    {
                        BirlestirQuery = BirlestirQuery + s + "=" + Request.QueryString[s].ToString();
                    }

                }
                else
                {
                    if (s == "grup")
                    {
                        if (!string.IsNullOrEmpty(grupid))
                        {
                            BirlestirQuery = BirlestirQuery + "grup=" + grupid + "&";
                        }
                    }
                    else
                    {
                        BirlestirQuery = BirlestirQuery + s + "=" + Request.QueryString[s].ToString() + "&";
                    }
                }
            }

            // A grup key missing from the URL is appended last, after "&" if other pairs were
            // written.
            if (BirlestirQuery.Length > 0)
            {
                if (Request.QueryString["grup"] == null)
                {
                    BirlestirQuery = BirlestirQuery + "&grup=" + grupid;
                }
            }
            else
            {
                if (Request.QueryString["grup"] == null)
                {
                    BirlestirQuery = BirlestirQuery + "grup=" + grupid;
                }
            }

            // The redirect URL is rooted at /urunlerimiz. On the next GET, grup 197514574 rules
            // such as hiding panels take effect.
            Response.Redirect("/urunlerimiz?" + BirlestirQuery);


        }
        /// <summary>
        /// Handles a change of tip radio the same way: reset all, check the sender, rebuild the
        /// query string with the new tip code, then redirect.
        /// </summary>
        protected void TipCheck_ServerChange(object sender, EventArgs e)
        {

            foreach (RepeaterItem item in TipRepet.Items)
            {
                HtmlInputRadioButton TipCheck = (HtmlInputRadioButton)item.FindControl("TipCheck");
                TipCheck.Checked = false;

            }
            ((HtmlInputRadioButton)sender).Checked = true;



            string BirlestirQuery = "";
            string tipid = "";

            // tipid collects checked codes with "/" separators. After the reset above it holds
            // just the sender's TipKodu.
            foreach (RepeaterItem item in TipRepet.Items)
            {
                HtmlInputRadioButton TipCheck = (HtmlInputRadioButton)item.FindControl("TipCheck");
                Label TipKodu = (Label)item.FindControl("TipKodu");
                if (TipCheck.Checked)
                {
                    string text = TipKodu.Text;

                    if (tipid == "")
                    {
                        tipid = text;
                    }
                    else if (tipid != "")
                    {
                        tipid = tipid + "/" + text;
                    }



                }
            }
            //Query BirlestirQuery
            foreach (string s in Request.QueryString.AllKeys)
            {
                // For ?tip=2&kapasite=9 and a click on tip code 6, this gives "tip=6&kapasite=9".
                if (Request.QueryString.AllKeys[Request.QueryString.AllKeys.Length - 1] == s)
                {
                    if (s == "tip")
                    {
                        if (!string.IsNullOrEmpty(tipid))
                        {
                            BirlestirQuery = BirlestirQuery + "tip=" + tipid;
                        }
                    }
                    else
                    {
                        BirlestirQuery = BirlestirQuery + s + "=" + Request.QueryString[s].ToString();
                    }

                }
                else
                {
                    if (s == "tip")
                    {
                        if (!string.IsNullOrEmpty(tipid))
                        {
                            BirlestirQuery = BirlestirQuery + "tip=" + tipid + "&";
                        }
                    }
                    else
                    {
                        BirlestirQuery = BirlestirQuery + s + "=" + Request.QueryString[s].ToString() + "&";
                    }
                }
            }

            // When tip was not in the URL, for example ?marka=5, the result is "marka=5&tip=6".
            if (BirlestirQuery.Length > 0)
            {
                if (Request.QueryString["tip"] == null)
                {
                    BirlestirQuery = BirlestirQuery + "&tip=" + tipid;
                }
            }
            else
            {
                if (Request.QueryString["tip"] == null)
                {
                    BirlestirQuery = BirlestirQuery + "tip=" + tipid;
                }
            }

            // The GET that follows runs the tip block with the new value and marks that radio
            // again.
            Response.Redirect("/urunlerimiz?" + BirlestirQuery);


        }
        /// <summary>
        /// Changes the tur filter. Because the tur code drives panel visibility in Page_Load, the
        /// redirect also re-decides which of CinsDIV and KapasiteDIV show.
        /// </summary>
        protected void TurCheck_ServerChange(object sender, EventArgs e)
        {

            foreach (RepeaterItem item in TurRepet.Items)
            {
                HtmlInputRadioButton TurCheck = (HtmlInputRadioButton)item.FindControl("TurCheck");
                TurCheck.Checked = false;

            }
            ((HtmlInputRadioButton)sender).Checked = true;



            string BirlestirQuery = "";
            string turid = "";

            // turid is the sender's TurKodu text after the reset above.
            foreach (RepeaterItem item in TurRepet.Items)
            {
                HtmlInputRadioButton TurCheck = (HtmlInputRadioButton)item.FindControl("TurCheck");
                Label TurKodu = (Label)item.FindControl("TurKodu");
                if (TurCheck.Checked)
                {
                    string text = TurKodu.Text;

                    if (turid == "")
                    {
                        turid = text;
                    }
                    else if (turid != "")
                    {
                        turid = turid + "/" + text;
                    }



                }
            }
            //Query BirlestirQuery
            foreach (string s in Request.QueryString.AllKeys)
            {
                // Other keys, including urun-yukle, are copied as they are, so the current page
                // size is kept.
                if (Request.QueryString.AllKeys[Request.QueryString.AllKeys.Length - 1] == s)
                {
                    if (s == "tur")
                    {
                        if (!string.IsNullOrEmpty(turid))
                        {
                            BirlestirQuery = BirlestirQuery + "tur=" + turid;
                        }
                    }
                    else
                    {
                        BirlestirQuery = BirlestirQuery + s + "=" + Request.QueryString[s].ToString();
                    }

                }
                else
                {
                    if (s == "tur")
                    {
                        if (!string.IsNullOrEmpty(turid))
                        {
                            BirlestirQuery = BirlestirQuery + "tur=" + turid + "&";
                        }
                    }
                    else
                    {
                        BirlestirQuery = BirlestirQuery + s + "=" + Request.QueryString[s].ToString() + "&";
                    }
                }
            }

            // A tur key missing from the URL is appended as "&tur=..." when other pairs exist, or
            // as "tur=..." alone.
            if (BirlestirQuery.Length > 0)
            {
                if (Request.QueryString["tur"] == null)
                {
                    BirlestirQuery = BirlestirQuery + "&tur=" + turid;
                }
            }
            else
            {
                if (Request.QueryString["tur"] == null)
                {
                    BirlestirQuery = BirlestirQuery + "tur=" + turid;
                }
            }

            // Redirects to the rebuilt list URL, which Page_Load then parses from scratch.
            Response.Redirect("/urunlerimiz?" + BirlestirQuery);


        }
        /// <summary>
        /// Changes the cins filter with the same reset, collect, rebuild and redirect sequence as
        /// the other radio handlers.
        /// </summary>
        protected void CinsCheck_ServerChange(object sender, EventArgs e)
        {

            foreach (RepeaterItem item in CinsRepet.Items)
            {
                HtmlInputRadioButton CinsCheck = (HtmlInputRadioButton)item.FindControl("CinsCheck");
                CinsCheck.Checked = false;

            }
            ((HtmlInputRadioButton)sender).Checked = true;



            string BirlestirQuery = "";
            string cinsid = "";

            // cinsid ends up as the sender's CinsKodu text.
            foreach (RepeaterItem item in CinsRepet.Items)
            {
                HtmlInputRadioButton CinsCheck = (HtmlInputRadioButton)item.FindControl("CinsCheck");
                Label CinsKodu = (Label)item.FindControl("CinsKodu");
                if (CinsCheck.Checked)
                {
                    string text = CinsKodu.Text;

                    if (cinsid == "")
                    {
                        cinsid = text;
                    }
                    else if (cinsid != "")
                    {
                        cinsid = cinsid + "/" + text;
                    }



                }
            }
            //Query BirlestirQuery
            foreach (string s in Request.QueryString.AllKeys)
            {
                // For ?grup=3&cins=1 and a click on cins code 8, this gives "grup=3&cins=8".
                if (Request.QueryString.AllKeys[Request.QueryString.AllKeys.Length - 1] == s)
                {
                    if (s == "cins")
                    {
                        if (!string.IsNullOrEmpty(cinsid))
                        {
                            BirlestirQuery = BirlestirQuery + "cins=" + cinsid;
                        }
                    }
                    else
                    {
                        BirlestirQuery = BirlestirQuery + s + "=" + Request.QueryString[s].ToString();
                    }

                }
                else
                {
                    if (s == "cins")
                    {
                        if (!string.IsNullOrEmpty(cinsid))
                        {
                            BirlestirQuery = BirlestirQuery + "cins=" + cinsid + "&";
                        }
                    }
                    else
                    {
                        BirlestirQuery = BirlestirQuery + s + "=" + Request.QueryString[s].ToString() + "&";
                    }
                }
            }

            // Adds cins when the current URL had no cins key.
            if (BirlestirQuery.Length > 0)
            {
                if (Request.QueryString["cins"] == null)
                {
                    BirlestirQuery = BirlestirQuery + "&cins=" + cinsid;
                }
            }
            else
            {
                if (Request.QueryString["cins"] == null)
                {
                    BirlestirQuery = BirlestirQuery + "cins=" + cinsid;
                }
            }

            // The next GET applies the new cins code as a parameterised condition.
            Response.Redirect("/urunlerimiz?" + BirlestirQuery);


        }
        /// <summary>
        /// Changes the kapasite filter. The items read here are the ones restored from view state,
        /// which may be the turu=1 list if grup 197514574 was active on the previous GET.
        /// </summary>
        protected void KapasiteCheck_ServerChange(object sender, EventArgs e)
        {

            foreach (RepeaterItem item in KapasiteRepet.Items)
            {
                HtmlInputRadioButton KapasiteCheck = (HtmlInputRadioButton)item.FindControl("KapasiteCheck");
                KapasiteCheck.Checked = false;

            }
            ((HtmlInputRadioButton)sender).Checked = true;



            string BirlestirQuery = "";
            string kapasiteid = "";

            // kapasiteid ends up as the sender's KapasiteKodu text.
            foreach (RepeaterItem item in KapasiteRepet.Items)
            {
                HtmlInputRadioButton KapasiteCheck = (HtmlInputRadioButton)item.FindControl("KapasiteCheck");
                Label KapasiteKodu = (Label)item.FindControl("KapasiteKodu");
                if (KapasiteCheck.Checked)
                {
                    string text = KapasiteKodu.Text;

                    if (kapasiteid == "")
                    {
                        kapasiteid = text;
                    }
                    else if (kapasiteid != "")
                    {
                        kapasiteid = kapasiteid + "/" + text;
                    }



                }
            }
            //Query BirlestirQuery
            foreach (string s in Request.QueryString.AllKeys)
            {
                // For ?grup=3&kapasite=4 and a click on kapasite code 5, this gives
                // "grup=3&kapasite=5".
                if (Request.QueryString.AllKeys[Request.QueryString.AllKeys.Length - 1] == s)
                {
                    if (s == "kapasite")
                    {
                        if (!string.IsNullOrEmpty(kapasiteid))
                        {
                            BirlestirQuery = BirlestirQuery + "kapasite=" + kapasiteid;
                        }
                    }
                    else
                    {
                        BirlestirQuery = BirlestirQuery + s + "=" + Request.QueryString[s].ToString();
                    }

                }
                else
                {
                    if (s == "kapasite")
                    {
                        if (!string.IsNullOrEmpty(kapasiteid))
                        {
                            BirlestirQuery = BirlestirQuery + "kapasite=" + kapasiteid + "&";
                        }
                    }
                    else
                    {
                        BirlestirQuery = BirlestirQuery + s + "=" + Request.QueryString[s].ToString() + "&";
                    }
                }
            }

            // Adds kapasite when the current URL lacked it: an empty query string gives
            // "kapasite=5".
            if (BirlestirQuery.Length > 0)
            {
                if (Request.QueryString["kapasite"] == null)
                {
                    BirlestirQuery = BirlestirQuery + "&kapasite=" + kapasiteid;
                }
            }
            else
            {
                if (Request.QueryString["kapasite"] == null)
                {
                    BirlestirQuery = BirlestirQuery + "kapasite=" + kapasiteid;
                }
            }

            // The next GET runs the kapasite block last, appending its condition to everything
            // else.
            Response.Redirect("/urunlerimiz?" + BirlestirQuery);


        }

        protected void FilitreReset_ServerClick(object sender, EventArgs e)
        {
            // Redirects to the relative path urunlerimiz with no query string, so the next load
            // has no filter keys and shows the unfiltered list.
            Response.Redirect("urunlerimiz");
        }

        /// <summary>
        /// Builds a URL slug. It trims the text, lowercases ASCII letters, maps Turkish letters to
        /// lower-case ASCII, and turns spaces into hyphens. For example, "Split Klima Ünitesi"
        /// becomes "split-klima-unitesi".
        /// </summary>
        public static string urlolustur(string Text)
        {
            try
            {
                string icerik;
                // Trim removes only outer whitespace. Inner runs of spaces each become a hyphen,
                // so "a  b" gives "a--b".
                icerik = Text.Trim();
                // ASCII capitals are lowered one at a time before the Turkish letters are mapped.
                // Characters not listed, such as digits or punctuation, pass through unchanged.
                icerik = icerik.Replace("A", "a");
                icerik = icerik.Replace("B", "b");
                icerik = icerik.Replace("C", "c");
                icerik = icerik.Replace("D", "d");
                icerik = icerik.Replace("E", "e");
                icerik = icerik.Replace("F", "f");
                icerik = icerik.Replace("G", "g");
                icerik = icerik.Replace("H", "h");
                // Plain "I" becomes "i" here, and the dotted "İ" is mapped further down, so both
                // end as ASCII "i".
                icerik = icerik.Replace("I", "i");
                icerik = icerik.Replace("J", "j");
                icerik = icerik.Replace("K", "k");
                icerik = icerik.Replace("L", "l");
                icerik = icerik.Replace("M", "m");
                icerik = icerik.Replace("N", "n");
                icerik = icerik.Replace("O", "o");
                icerik = icerik.Replace("P", "p");
                icerik = icerik.Replace("Q", "q");
                icerik = icerik.Replace("R", "r");
                icerik = icerik.Replace("S", "s");
                icerik = icerik.Replace("T", "t");
                icerik = icerik.Replace("U", "u");
                icerik = icerik.Replace("V", "v");
                icerik = icerik.Replace("W", "w");
                icerik = icerik.Replace("X", "x");
                icerik = icerik.Replace("Y", "y");
                icerik = icerik.Replace("Z", "z");
                icerik = icerik.Replace("ğ", "g");
                icerik = icerik.Replace("Ğ", "g");
                icerik = icerik.Replace("ü", "u");
                icerik = icerik.Replace("Ü", "u");
                icerik = icerik.Replace("ş", "s");
                icerik = icerik.Replace("Ş", "s");
                // The dotless "ı" is folded to "i", so "ısı" gives "isi".
                icerik = icerik.Replace("ı", "i");
                icerik = icerik.Replace("İ", "i");
                icerik = icerik.Replace("ö", "o");
                icerik = icerik.Replace("Ö", "o");
                icerik = icerik.Replace("ç", "c");
                icerik = icerik.Replace("Ç", "c");
                icerik = icerik.Replace("-", "-");
                icerik = icerik.Replace(" ", "-");
                return icerik;
            }
            catch (Exception hata)
            {
                // A null Text fails at Trim, and the catch hands the exception on to the caller.
                throw hata;
            }
        }

        private static string FiltreParametresi(List<string> degerler, string deger)
        {
            // The value is added before the count is read, so its placeholder number is its index.
            // With an empty list, "5" gives "@filtre0", and the next call gives "@filtre1".
            degerler.Add(deger);
            return "@filtre" + (degerler.Count - 1);
        }

        private static void FiltreParametreleriniEkle(SqlCommand komut, List<string> degerler)
        {
            // Adds @filtre0 to @filtre(n-1) as VarChar in list order, matching the numbers
            // FiltreParametresi issued. The same list can feed several commands, because fresh
            // parameters are created for each call.
            for (int i = 0; i < degerler.Count; i++)
            {
                komut.Parameters.Add("@filtre" + i, System.Data.SqlDbType.VarChar).Value = degerler[i];
            }
        }

        protected void DahaCokUrun_ServerClick(object sender, EventArgs e)
        {
            // The loading image is shown and its src set just before the redirect below.
            Yukleyici.Visible = true;
            Yukleyici.Attributes.Add("src", "/img/loading.svg");
            string BirlestirQuery = "";
            string urunyukle = "";
            int step = 0;
            if (Request.QueryString["urun-yukle"] != null)
            {
                // A non-numeric urun-yukle makes int.Parse throw here.
                step = int.Parse(Request.QueryString["urun-yukle"]);
            }

            // urun-yukle=3 gives "4", so Page_Load fetches 40 rows. A missing, zero or negative
            // value gives "2", which is 20 rows, the step after the default 12.
            if (step > 0)
            {
                int Count;
                // Parses the same value a second time. A non-numeric urun-yukle has already thrown
                // above.
                Count = int.Parse(Request.QueryString["urun-yukle"]);
                urunyukle = (Count + 1).ToString();
            }
            else
            {
                urunyukle = "2";
            }
            //Query BirlestirQuery
            foreach (string s in Request.QueryString.AllKeys)
            {
                // Only urun-yukle is replaced. Every filter key is carried over unchanged, so
                // loading more keeps the same filters.
                if (Request.QueryString.AllKeys[Request.QueryString.AllKeys.Length - 1] == s)
                {
                    if (s == "urun-yukle")
                    {
                        if (!string.IsNullOrEmpty(urunyukle))
                        {
                            BirlestirQuery = BirlestirQuery + "urun-yukle=" + urunyukle;
                        }
                    }
                    else
                    {
                        BirlestirQuery = BirlestirQuery + s + "=" + Request.QueryString[s].ToString();
                    }

                }
                else
                {
                    if (s == "urun-yukle")
                    {
                        if (!string.IsNullOrEmpty(urunyukle))
                        {
                            BirlestirQuery = BirlestirQuery + "urun-yukle=" + urunyukle + "&";
                        }
                    }
                    else
                    {
                        BirlestirQuery = BirlestirQuery + s + "=" + Request.QueryString[s].ToString() + "&";
                    }
                }
            }

            // On the first click there is no urun-yukle key yet, so ?marka=5 becomes
            // "marka=5&urun-yukle=2".
            if (BirlestirQuery.Length > 0)
            {
                if (Request.QueryString["urun-yukle"] == null)
                {
                    BirlestirQuery = BirlestirQuery + "&urun-yukle=" + urunyukle;
                }
            }
            else
            {
                if (Request.QueryString["urun-yukle"] == null)
                {
                    BirlestirQuery = BirlestirQuery + "urun-yukle=" + urunyukle;
                }
            }

            // Page_Load on the next GET multiplies the new step by ten for FETCH FIRST.
            Response.Redirect("/urunlerimiz?" + BirlestirQuery);

        }
        protected void UrunAra_TextChanged(object sender, EventArgs e)
        {
            // Opens its own connection, since conn in Page_Load is local to that method.
            string con = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection conn = new SqlConnection(con);


            UrunListele.DataSource = null;

            conn.Open();
            // The search text is a parameter, and the literal % on each side make it a contains
            // match: "split" matches any urun_adi holding it. A % or _ inside the typed text also
            // acts as a LIKE wildcard. Unlike the Page_Load listing, this query has no urun_aktif
            // test and no row limit.
            SqlCommand cmdsqlmulti = new SqlCommand("Select * from urunler_tablosu where urun_adi LIKE '%' + @urun_adi + '%' ", conn);
            // NVarChar keeps non-ASCII letters in the search text, such as Turkish characters,
            // intact.
            cmdsqlmulti.Parameters.Add("@urun_adi", System.Data.SqlDbType.NVarChar).Value = UrunAra.Text;
            try
            {
                // On success the reader replaces the list's items. If the query fails, the empty
                // catch leaves the list empty, because DataSource was cleared above and no bind
                // ran.
                SqlDataReader dr = cmdsqlmulti.ExecuteReader();
                UrunListele.DataSource = dr;
                UrunListele.DataBind();
                dr.Close();
            }
            catch
            {


            }
            finally
            {
                conn.Close();
            }
            conn.Close();




        }
    }
}
