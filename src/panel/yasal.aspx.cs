/*
 * Edits the single legal-text record, kvkk_id 1: on the first load it fills a title box and a text
 * area from that row, and the save button writes both back. After saving it redirects with
 * kvkk=guncellendi, and the fresh GET reloads the row and shows a success banner. The load step
 * runs only when the request path is /panel/yasal.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LorveRia.panel
{
    public partial class yasal : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.FilePath == "/panel/yasal")
            {
                Yasal.Visible = true;
                YasalDiv.Attributes.Add("class", "btn btn-outline-primary  btn-sm active");

                // Loading only on the first GET matters, because Page_Load runs before the click
                // handler, and refilling the controls on postback would overwrite the edits before
                // they are saved.
                if (!IsPostBack)
                {
                    string connection = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                    SqlConnection baglanti = new SqlConnection(connection);
                    baglanti.Open();
                    SqlCommand yazdir = new SqlCommand("Select * From kvkk_tablosu Where kvkk_id=@kvkk_id", baglanti);

                    // The id goes as a VarChar parameter, so the integer 1 is sent as the text
                    // "1".
                    yazdir.Parameters.Add("@kvkk_id", SqlDbType.VarChar).Value = 1;

                    SqlDataReader dr = yazdir.ExecuteReader();
                    if (dr.Read())
                    {
                        KvkkBaslik.Text = dr["kvkk_baslik"].ToString();
                        KvkkIcerik.InnerText = dr["kvkk_icerik"].ToString();
                    }
                    dr.Close();
                    baglanti.Close();

                    if (Request.QueryString["kvkk"]=="guncellendi")
                    {
                        Uyari.Text = "<div class=\"alert alert-success text-center\">Hakkimizda Sayfası Güncelleme Başarılı!</div>";
                    }
                }
            }
        }

        protected void KvkkKaydet_ServerClick(object sender, EventArgs e)
        {
            string connection = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglanti = new SqlConnection(connection);
            baglanti.Open();
            // Always updates row 1, the same row the load step reads.
            SqlCommand GuncellemeKomutu = new SqlCommand("UPDATE kvkk_tablosu SET kvkk_baslik=@kvkk_baslik , kvkk_icerik=@kvkk_icerik Where kvkk_id=1", baglanti);

            GuncellemeKomutu.Parameters.AddWithValue("@kvkk_baslik", KvkkBaslik.Text);
            GuncellemeKomutu.Parameters.AddWithValue("@kvkk_icerik", KvkkIcerik.InnerText);

            GuncellemeKomutu.ExecuteNonQuery();
            baglanti.Close();

            // The flag in this URL makes the next load show the success banner.
            Response.Redirect("/panel/yasal?belge_id=1&kvkk=guncellendi");
        }
    }
}
