/*
 * Lists slider images on an admin page, lets each image be cleared through a link, and replaces
 * images from uploads. Page_Load binds the rows for a fixed slide_kodu to the SlideResim repeater.
 * For each item it hides the clear link when the image path is empty, and otherwise points the
 * link back here with that slide's id. SlideKaydet_ServerClick walks the same items and rewrites
 * each row's slide_resim.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.IO;
using System.Configuration;
using System.Data;


namespace LorveRia.panel
{
    public class slide : System.Web.UI.Page
    {
        protected HtmlGenericControl Slide_Ekle;
        protected Label Uyari;
        protected Repeater SlideResim;
        protected HtmlButton SlideKaydet;

        protected void Page_Load(object sender, EventArgs e)
        {

            // #### Slide_Ekleme_Sayfası_Başla ####
            if (Request.FilePath == "/panel/slide")
            {
                Slide_Ekle.Visible = true;

                String myconn = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                SqlConnection baglan = new SqlConnection(myconn);
                baglan.Open();
                // The filter value is fixed, so every request lists the same set of rows.
                SqlCommand komut = new SqlCommand(@"Select * from slider_tablosu Where slide_kodu=" + 249303188 + "", baglan);
                try
                {
                    SqlDataReader dr_Slide = komut.ExecuteReader(); //Okuyucu nesnesi veri tabanındaki tabloyu okur
                    // The repeater is bound straight from the reader, so its items exist before
                    // the loop below reads their SlideId labels.
                    this.SlideResim.DataSource = dr_Slide;
                    this.SlideResim.DataBind();
                    dr_Slide.Close();
                }
                catch { }
                finally
                {
                    baglan.Close();
                }
                baglan.Close();
                // Each item runs its own query by slide_id, and the connection is opened and
                // closed per row so only one reader is open at a time.
                foreach (RepeaterItem item7 in SlideResim.Items)
                {
                    Label slideId = (Label)item7.FindControl("SlideId");
                    HtmlControl UrunLinkId = (HtmlControl)item7.FindControl("UrunLinkId");

                    baglan.Open();
                    SqlCommand komut2 = new SqlCommand("Select * From slider_tablosu Where slide_id=@slide_id", baglan);
                    komut2.Parameters.Add("@slide_id", System.Data.SqlDbType.VarChar).Value = slideId.Text; // Güvenlik nedeniyle
                    SqlDataReader oku = komut2.ExecuteReader();
                    if (oku.Read())
                    {
                        // A path of length 0 hides the link, since there is no image to clear.
                        if (oku["slide_resim"].ToString().Length < 1)
                        {
                            UrunLinkId.Visible = false;
                        }
                    }
                    baglan.Close();

                    // For slide id 7 this gives "slide?&slideid=7&slideresim=silindi", which the
                    // next block handles on the following request.
                    UrunLinkId.Attributes.Add("href", "slide?&slideid=" + slideId.Text + "&slideresim=silindi");
                }
                if (Request.QueryString["slideresim"] == "silindi")
                {
                    string bosresim = "";
                    baglan.Open();
                    SqlCommand guncelle_slide = new SqlCommand(@"UPDATE slider_tablosu SET slide_resim=@slide_resim  Where slide_id=@slide_id", baglan);
                    guncelle_slide.Parameters.AddWithValue("@slide_resim", bosresim);
                    guncelle_slide.Parameters.Add("@slide_id", System.Data.SqlDbType.VarChar).Value = Request.QueryString["slideid"];
                    guncelle_slide.ExecuteNonQuery();
                    baglan.Close();
                    // The redirect drops slideresim from the URL, so a refresh does not repeat the
                    // update, and it shows the delete notice.
                    Response.Redirect("slide?slide=silindi");
                }
                if (Request.QueryString["islem"] == "tamam")
                {
                    // A Label writes its Text as raw markup, so this div shows up as a styled
                    // alert.
                    Uyari.Text = "<div class=" + '"' + "alert alert-success text-center" + '"' + ">Slide Ekleme Başarılı!</div>";
                }
                if (Request.QueryString["slide"] == "silindi")
                {
                    Uyari.Text = "<div class=" + '"' + "alert alert-success text-center" + '"' + ">Slide Silme Başarılı!</div>";
                }
            }


        }
        protected void SlideKaydet_ServerClick(object sender, EventArgs e)
        {
            String myconn = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(myconn);
            // Items are matched to rows through their SlideId label, and every row gets an UPDATE
            // whether or not a file was sent.
            foreach (RepeaterItem item in SlideResim.Items)
            {
                FileUpload UrunResimGuncelle = (FileUpload)item.FindControl("UrunResimGuncelle");
                Label slideId = (Label)item.FindControl("SlideId");

                Guid rastgele = Guid.NewGuid();
                string resimadi = "";
                // With "photo.JPG" the extension is ".JPG", which the case-insensitive check
                // accepts.
                string uzanti = UrunResimGuncelle.HasFile ? Path.GetExtension(UrunResimGuncelle.FileName) : "";
                if (UrunResimGuncelle.HasFile && ResimUzantisiMi(uzanti))
                {
                    // The GUID name keeps uploads from overwriting each other; the stored path
                    // uses the same relative prefix as the save location.
                    UrunResimGuncelle.SaveAs(Server.MapPath("../img/urunslideresim/") + rastgele.ToString() + uzanti); // urun klasöründe bulunan resim ekler
                    resimadi = "../img/urunslideresim/" + rastgele + uzanti;
                    baglan.Open();
                    SqlCommand guncelle_slide = new SqlCommand(@"UPDATE slider_tablosu SET slide_resim=@slide_resim  Where slide_id=@slide_id", baglan);
                    guncelle_slide.Parameters.AddWithValue("@slide_resim", resimadi);
                    guncelle_slide.Parameters.Add("@slide_id", System.Data.SqlDbType.VarChar).Value = slideId.Text;
                    guncelle_slide.ExecuteNonQuery();
                    baglan.Close();
                }
                else
                {
                    // When no file is accepted, the current path is read and written back, so the
                    // old image stays; if no row is found, an empty string is written.
                    string resimguncelle = "";
                    baglan.Open();
                    SqlCommand komut = new SqlCommand("Select * From slider_tablosu Where slide_id=@slide_id", baglan);
                    komut.Parameters.Add("@slide_id", System.Data.SqlDbType.VarChar).Value = slideId.Text; // Güvenlik nedeniyle
                    SqlDataReader oku = komut.ExecuteReader();
                    if (oku.Read())
                    {
                        resimguncelle = oku["slide_resim"].ToString();
                    }
                    baglan.Close();
                    baglan.Open();
                    SqlCommand guncelle_slide = new SqlCommand(@"UPDATE slider_tablosu SET slide_resim=@slide_resim  Where slide_id=@slide_id", baglan);
                    guncelle_slide.Parameters.AddWithValue("@slide_resim", resimguncelle);
                    guncelle_slide.Parameters.Add("@slide_id", System.Data.SqlDbType.VarChar).Value = slideId.Text;
                    guncelle_slide.ExecuteNonQuery();
                    baglan.Close();
                }
            }
            Response.Redirect("slide?islem=tamam");
        }

        /// <summary>
        /// Null or empty extensions return false, so files without an extension are refused.
        /// </summary>
        private static bool ResimUzantisiMi(string uzanti)
        {
            string[] izinliUzantilar = { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".webp" };
            return !string.IsNullOrEmpty(uzanti) && izinliUzantilar.Contains(uzanti, StringComparer.OrdinalIgnoreCase);
        }
    }
}
