/*
 * Stamps a label with today's date and binds a repeater to all rows of guncelleme_tablosu, highest
 * guncelleme_id first, on every load including postbacks.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Data.SqlClient;

namespace LorveRia.panel
{
    public partial class _default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Month comes before day here, each as two digits, then the four-digit year,
            // dot-separated, all from the server's clock.
            datetime.Text = DateTime.Now.ToString("MM.dd.yyyy");

            string baglanti = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(baglanti);
            baglan.Open();
            SqlCommand command = new SqlCommand("SELECT * FROM guncelleme_tablosu  ORDER BY guncelleme_id DESC", baglan);
            SqlDataReader reader;
            // If the query throws, the exception is discarded and the repeater stays unbound.
            try
            {
                reader = command.ExecuteReader();
                updatepanel.DataSource = reader;
                updatepanel.DataBind();
                reader.Close();
            }
            catch { }
            finally
            {
                baglan.Close();
            }
            baglan.Close();
        }

    }
}
