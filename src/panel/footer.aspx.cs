/*
 * Edits a single footer record, the footer_table row with id 8, through an admin form. On the
 * first GET of /panel/footer, Page_Load copies that row's four headings, three bodies and five
 * social-network fields into the form. The save button's handler writes every field back with one
 * UPDATE and redirects with footer=guncellendi, which the next load turns into a success banner.
 * The form is filled only when not posting back, so a save reads what the user typed rather than
 * the stored values.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace LorveRia.panel
{
    public partial class footer : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Everything happens only when the request path is exactly /panel/footer; any other
            // path, such as the page's .aspx name, skips all of this, so Footer is not made
            // visible and the form is not filled.
            if (Request.FilePath == "/panel/footer")
            {
                Footer.Visible = true;
                // Page_Load runs before the click handler on a postback, so refilling here would
                // overwrite the edited values the handler is about to save.
                if (!IsPostBack)
                {
                    string baglanti = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                    SqlConnection baglan = new SqlConnection(baglanti);
                    baglan.Open();

                    SqlCommand komut4 = new SqlCommand("Select * From footer_table Where footer_id=@footer_id", baglan);
                    komut4.Parameters.Add("@footer_id", SqlDbType.VarChar).Value = 8;
                    SqlDataReader dr4 = komut4.ExecuteReader();
                    // If no row has this id, the form fields keep whatever the markup gives them.
                    if (dr4.Read())
                    {
                        FooterBaslik1.Text = dr4["footer1_baslik"].ToString();
                        FooterIcerik1.InnerText = dr4["footer1_icerik"].ToString();
                        FooterBaslik2.Text = dr4["footer2_baslik"].ToString();
                        FooterIcerik2.InnerText = dr4["footer2_icerik"].ToString();
                        FooterBaslik3.Text = dr4["footer3_baslik"].ToString();
                        FooterIcerik3.InnerText = dr4["footer3_icerik"].ToString();
                        FooterBaslik4.Text = dr4["footer4_baslik"].ToString();
                        Facebook.Text = dr4["Facebook"].ToString();
                        Instagram.Text = dr4["Instagram"].ToString();
                        Linkedin.Text = dr4["Linkedin"].ToString();
                        Twitter.Text = dr4["Twitter"].ToString();
                        Youtube.Text = dr4["Youtube"].ToString();
                        dr4.Close();
                        baglan.Close();
                    }
                    // This value is set by the redirect at the end of the save handler, so the
                    // banner shows only on that follow-up GET.
                    if (Request.QueryString["footer"] == "guncellendi")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Footer Bölümü Güncelleme Başarılı!</div>";
                    }

                }
            }
        }

        protected void HakkimizdaKaydet_ServerClick(object sender, EventArgs e)
        {
            // The row id is fixed; it is concatenated into the UPDATE text and reused in the
            // redirect URL.
            string id = "8";
            string baglanti = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(baglanti);

            baglan.Open();
            SqlCommand komut = new SqlCommand("UPDATE footer_table SET footer1_baslik=@footer1_baslik ,footer1_icerik=@footer1_icerik , footer2_baslik=@footer2_baslik , footer2_icerik=@footer2_icerik , footer3_baslik=@footer3_baslik , footer3_icerik=@footer3_icerik , footer4_baslik=@footer4_baslik , Facebook=@Facebook , Instagram=@Instagram , Twitter=@Twitter , Linkedin=@Linkedin , Youtube=@Youtube Where footer_id=" + id, baglan);

            komut.Parameters.AddWithValue("@footer1_baslik", FooterBaslik1.Text);
            komut.Parameters.AddWithValue("@footer1_icerik", FooterIcerik1.InnerText);
            komut.Parameters.AddWithValue("@footer2_baslik", FooterBaslik2.Text);
            komut.Parameters.AddWithValue("@footer2_icerik", FooterIcerik2.InnerText);
            komut.Parameters.AddWithValue("@footer3_baslik", FooterBaslik3.Text);
            komut.Parameters.AddWithValue("@footer3_icerik", FooterIcerik3.InnerText);

            komut.Parameters.AddWithValue("@footer4_baslik", FooterBaslik4.Text);
            komut.Parameters.AddWithValue("@Facebook", Facebook.Text);
            komut.Parameters.AddWithValue("@Instagram", Instagram.Text);
            komut.Parameters.AddWithValue("@Linkedin", Linkedin.Text);
            komut.Parameters.AddWithValue("@Twitter", Twitter.Text);
            komut.Parameters.AddWithValue("@Youtube", Youtube.Text);
            komut.ExecuteNonQuery();
            baglan.Close();

            // Redirecting turns the POST into a GET, so Page_Load reloads the saved values and
            // shows the success banner.
            Response.Redirect("footer?footer_id=" + id + "&footer=guncellendi");
        }

    }
}
