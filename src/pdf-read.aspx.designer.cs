namespace LorveRia
{
    public partial class pdf_read
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Repeater PdfRepet;
    }
}
