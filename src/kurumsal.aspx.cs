/*
 * Fills the page's title, meta description and meta keywords from one SEO row, then chooses a
 * corporate section by comparing Request.FilePath with fixed paths. Each matching branch shows its
 * panel, marks its navigation item active, reopens the shared connection baglan and binds a
 * Repeater to a SqlDataReader over one table. The video, document and reference sections first
 * bind a list. When a matching id is in the query string, they hide that list and bind a detail
 * repeater for that id instead. A request for /kurumsal is sent on to hakkimizda.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;


namespace LorveRia
{
    public partial class kurumsal : System.Web.UI.Page
    {
       
        /// <summary>
        /// Nothing here checks IsPostBack, so the SEO query and the section binding run on every
        /// request, postbacks included.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            
            //SEO Background Settings

            string baglanti = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            // One connection object serves the whole method. Each step opens it and closes it
            // again, so it is closed between steps and each later section must reopen it.
            SqlConnection baglan = new SqlConnection(baglanti);
            baglan.Open();

            SqlCommand komut1 = new SqlCommand("Select * From  seo_tablosus Where seo_sayfasi_id=@seo_sayfasi_id", baglan);
            // The integer 2 is passed through a VarChar parameter, so its value goes to the server
            // as the text "2".
            komut1.Parameters.Add("@seo_sayfasi_id", SqlDbType.VarChar).Value =2;
            SqlDataReader dr = komut1.ExecuteReader();

            // Only the first matching row is used. If no row matches, Title, MetaDescription and
            // MetaKeywords keep whatever values they already had.
            if (dr.Read())
            {
                // The title joins two columns with a hyphen; for example, seo_sayfa_text "A" and
                // seo_baslik "B" give the title "A-B".
                this.Page.Title = dr["seo_sayfa_text"].ToString() + "-" + dr["seo_baslik"].ToString();
                this.Page.MetaDescription = dr["seo_aciklama"].ToString();
                this.Page.MetaKeywords = dr["seo_key"].ToString();

                dr.Close();
            }

            baglan.Close();

            // The == comparison is exact and case-sensitive, so "/Kurumsal" or "/kurumsal/" match
            // no branch at all.
            if (Request.FilePath == "/kurumsal")
            {
                // The one-argument Response.Redirect ends the response, so no section code runs
                // for this path, although the SEO query has already run.
                Response.Redirect("hakkimizda");
            }
            //Hakkımızda sayfasına extra işlemler
            if (Request.FilePath == "/hakkimizda")
            {
                // Only this section's panel is made visible here; every other section panel keeps
                // its default visibility.
                HakkimizdaSayfasi.Visible = true;
                // Sets the class attribute that marks this navigation item as active, and adds an
                // inline font-weight of 600 to it.
                HakkimizdaActive.Attributes.Add("class", "nav-item active");
                HakkimizdaActive.Style.Add("font-weight", "600");
                // The connection was closed after the SEO read, so it has to be reopened before
                // this reader can run.
                baglan.Open();

                SqlCommand haki = new SqlCommand("Select * from hakkimizda_tablosu",baglan);
                try
                {
                    // DataBind reads every row from the open reader into repeater items, so the
                    // reader can be closed once binding returns.
                    SqlDataReader dr2 = haki.ExecuteReader();
                    HakkimizdaIcerik.DataSource = dr2;
                    HakkimizdaIcerik.DataBind();

                    dr2.Close();
                }
                catch 
                {
                    //do nothing
                }
                finally
                {
                    // The finally block closes the connection whether the binding succeeds or
                    // throws.
                    baglan.Close();
                }
                baglan.Close();

            }
            //Haier sayfasına sayfaya tımıklayınca ekrana listeleı
            if (Request.FilePath == "/haier")
            {
                // Follows the same pattern as the about section, with the haier panel, nav item
                // and table.
                HaierSayfasi.Visible = true;
                HaierActive.Attributes.Add("class", "nav-item active");
                HaierActive.Style.Add("font-weight", "600");
                baglan.Open();
          
                SqlCommand haier = new SqlCommand("Select * from haier_tablosu",baglan);
                try
                {
                    SqlDataReader dr1 = haier.ExecuteReader();
                    HaierIcerik.DataSource = dr1;
                    HaierIcerik.DataBind();

                    dr1.Close();
                }
                catch 
                {
                    //Nothing
                }
                finally
                {
                    baglan.Close();
                }
                baglan.Close();
                
            }
            //Midea
            if (Request.FilePath == "/midea")
            {
                // Follows the same pattern again, with the midea panel, nav item and table.
                MideaSayfasi.Visible = true;
                MideaActive.Attributes.Add("class", "nav-item active");
                MideaActive.Style.Add("font-weight", "600");
                baglan.Open();

                SqlCommand midea = new SqlCommand("Select * from midea_tablosu",baglan);
                try
                {
                    SqlDataReader dr3 = midea.ExecuteReader();
                    MideaIcerik.DataSource = dr3;
                    MideaIcerik.DataBind();

                    dr3.Close();
                }
                catch
                {
                    //Nothing
                }
                finally
                {
                    baglan.Close();
                }
                baglan.Close();
               
            }
            //Tanıtım Flimlerini alalım
            if (Request.FilePath == "/tanitim-filimleri")
            {
                TanitimFlimListe.Visible = true;
                TanitimActive.Attributes.Add("class", "nav-item active");
                TanitimActive.Style.Add("font-weight", "600");
                baglan.Open();

                // The list shows only rows whose video_durumu is 1.
                SqlCommand dizin = new SqlCommand("Select * from video_tablosu where video_durumu=1 ",baglan);
                try
                {
                    SqlDataReader dr4 = dizin.ExecuteReader();
                    TanitimVideoListe.DataSource = dr4;
                    TanitimVideoListe.DataBind();

                    dr4.Close();
                }
                catch 
                {
                    //Do Nothing
                }
                finally
                {
                    baglan.Close();
                }
                baglan.Close();

                // This only tests whether the key is present. A URL ending in "?video_id=" gives
                // an empty string rather than null, so the detail branch still runs, with an empty
                // parameter.
                if (Request.QueryString["video_id"] != null )
                {
                    
                    TanitimActive.Attributes.Add("class", "nav-item active");
                    TanitimActive.Style.Add("font-weight", "600");
                    TanitimFlimleriDetay.Visible = true;
                    // The full list was already bound above, but it is hidden now, so only the
                    // detail repeater renders.
                    TanitimFlimListe.Visible = false;
                    baglan.Open();

                    SqlCommand akis= new SqlCommand("Select * from video_tablosu where video_id=@video_id",baglan);
                    // AddWithValue infers a string parameter from the query-string text; for
                    // example, ?video_id=7 sends "7" for the comparison with video_id.
                    akis.Parameters.AddWithValue("@video_id", Request.QueryString["video_id"]);
                    try
                    {
                        SqlDataReader dr5 = akis.ExecuteReader();
                        TanitimFlimIcerik.DataSource = dr5;
                        TanitimFlimIcerik.DataBind();

                        dr5.Close();
                    }
                    catch
                    {
                       //do nothing
                    }
                    finally
                    {
                        baglan.Close();
                    }
                    baglan.Close();
                    
                }
                
                

            }
            //Belgelerimizi Getirelim
            if (Request.FilePath == "/belgelerimiz")
            {
                BelgeListesi.Visible = true;
                BelgeActive.Attributes.Add("class", "nav-item active");
                BelgeActive.Style.Add("font-weight", "600");
                baglan.Open();

                // The list shows only documents whose belge_durumu is 1.
                SqlCommand belge = new SqlCommand("Select * from belge_tablosu where belge_durumu=1",baglan);
                try
                {
                    SqlDataReader dr6 = belge.ExecuteReader();
                    BelgelerListele.DataSource = dr6;
                    BelgelerListele.DataBind();

                    dr6.Close();
                }
                catch
                {
                    //do nothing
                }
                finally
                {
                    baglan.Close();
                }
                baglan.Close();
                //Belge detay
                if (Request.QueryString["belge_id"] != null)
                {
                    BelgeActive.Attributes.Add("class", "nav-item active");
                    BelgeActive.Style.Add("font-weight", "600");
                    // The document list still runs and binds first. For /belgelerimiz?belge_id=5
                    // both queries execute, but the list panel is hidden and only the detail panel
                    // for id 5 is shown.
                    BelgeIcerik.Visible = true;
                    BelgeListesi.Visible = false;
                    baglan.Open();
                    SqlCommand belgeGetir = new SqlCommand("Select * from belge_tablosu where belge_id=@belge_id",baglan);
                    // The raw query-string text is passed as a parameter value, so it is compared
                    // as data rather than joined into the SQL text.
                    belgeGetir.Parameters.AddWithValue("@belge_id", Request.QueryString["belge_id"]);
                    try
                    {
                        SqlDataReader dr7 = belgeGetir.ExecuteReader();
                        BelgeDetay.DataSource = dr7;
                        BelgeDetay.DataBind();

                        dr7.Close();
                    }
                    catch 
                    {
                     //do nothing
                    }
                    finally
                    {
                        baglan.Close();
                    }
                    baglan.Close();


                }
                

            }
            //Referanslarımız
            if (Request.FilePath == "/referanslarimiz")
            {
                RefransListe.Visible = true;
                ReferansActive.Attributes.Add("class", "nav-item active");
                ReferansActive.Style.Add("font-weight", "600");
                baglan.Open();
                // The list shows only references whose referans_durum is 1.
                SqlCommand refer = new SqlCommand("Select * from referans_tablosu where referans_durum=1",baglan);
                try
                {
                    SqlDataReader dr8 = refer.ExecuteReader();
                    ReferansRepet.DataSource = dr8;
                    ReferansRepet.DataBind();

                    dr8.Close();
                }
                catch 
                {
                    //do nothing
                }
                finally
                {
                    baglan.Close();
                }
                baglan.Close();
                // Like the other detail branches, this only checks for the key, and it runs after
                // the reference list has already been bound.
                if (Request.QueryString["referans_id"] != null )
                {
                    ReferansActive.Attributes.Add("class", "nav-item active");
                    ReferansActive.Style.Add("font-weight", "600");
                    ReferansIcerik.Visible = true;
                    // Hiding the list panel here means only the single-reference detail repeater
                    // renders for a request that carries referans_id.
                    RefransListe.Visible = false;
                    baglan.Open();
                    SqlCommand referansGetir = new SqlCommand("Select * from referans_tablosu where referans_id=@referans_id",baglan);
                    // The referans_id text goes through AddWithValue, as in the video and document
                    // detail branches.
                    referansGetir.Parameters.AddWithValue("@referans_id", Request.QueryString["referans_id"]);
                    try
                    {
                        SqlDataReader dr9 = referansGetir.ExecuteReader();
                        ReferansIcerikler.DataSource = dr9;
                        ReferansIcerikler.DataBind();

                        dr9.Close();
                    }
                    catch 
                    {
                        //do nothing
                    }
                    finally
                    {
                        baglan.Close();
                    }
                    baglan.Close();
                   

                }
              
                
            }



        }
    }
}
