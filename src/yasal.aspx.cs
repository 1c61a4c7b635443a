/*
 * On the first request only, loads the row with id 1 from kvkk_tablosu through the "baglanti"
 * connection string and shows its title and content in the two labels; postbacks skip the query.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LorveRia
{
    public partial class yasal : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            { 
                string baglanti = System.Configuration.ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
                System.Data.SqlClient.SqlConnection ac = new System.Data.SqlClient.SqlConnection(baglanti);
                ac.Open();
                System.Data.SqlClient.SqlCommand komut = new System.Data.SqlClient.SqlCommand("Select * From kvkk_tablosu Where  kvkk_id= @kvkk_id" , ac);
                komut.Parameters.Add("@kvkk_id" ,System.Data.SqlDbType.VarChar).Value = 1;
                System.Data.SqlClient.SqlDataReader oku = komut.ExecuteReader();
                // Only the first matching row is read; if none exists, both labels keep their
                // markup text.
                if (oku.Read())
                {

                    kvkkbaslik.Text = oku["kvkk_baslik"].ToString();
                    kvkkicerik.Text = oku["kvkk_icerik"].ToString();
                }

                // The reader is closed before its connection.
                oku.Close();
                ac.Close();
            }

        }
    }
}
