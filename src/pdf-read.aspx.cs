/*
 * Binds the product row whose urun_id matches the query string, then redirects the browser to
 * pdf-read.aspx/ followed by the text of the Label named pdflink in the bound item.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Data.SqlClient;

namespace LorveRia
{
    public partial class pdf_read : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           
            string baglanti = ConfigurationManager.ConnectionStrings["baglanti"].ConnectionString;
            SqlConnection baglan = new SqlConnection(baglanti);
            baglan.Open();
            SqlCommand db = new SqlCommand("SELECT * FROM urunler_tablosu WHERE urun_id=@urun_id",baglan);
            // With no urun_id in the query string, DBNull.Value is sent. Under standard SQL null
            // comparison, urun_id = NULL matches no row, so the repeater has no items and no
            // redirect happens.
            db.Parameters.AddWithValue("@urun_id", (object)Request.QueryString["urun_id"] ?? DBNull.Value);

            try
            {
                SqlDataReader dr = db.ExecuteReader();
                PdfRepet.DataSource = dr;
                PdfRepet.DataBind();
                dr.Close();
            }
            catch (Exception)
            {

                // do nothing
            }
            finally
            {
                baglan.Close();

            }
            baglan.Close();

            // Response.Redirect ends the response on the first item, so only the first row's link
            // is used; for example, a label text of "a.pdf" leads to "pdf-read.aspx/a.pdf".
            foreach (RepeaterItem item in PdfRepet.Items)
       
           {
                Label pdf = (Label)item.FindControl("pdflink");

                Response.Redirect("pdf-read.aspx/" + pdf.Text);
            }
            

        }

        
    }
}
