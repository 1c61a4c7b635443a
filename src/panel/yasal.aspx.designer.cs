namespace LorveRia.panel
{
    public partial class yasal
    {
        protected global::System.Web.UI.HtmlControls.HtmlAnchor YasalDiv;

        protected global::System.Web.UI.WebControls.Label Uyari;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Yasal;

        protected global::System.Web.UI.WebControls.TextBox KvkkBaslik;

        protected global::System.Web.UI.HtmlControls.HtmlTextArea KvkkIcerik;

        protected global::System.Web.UI.HtmlControls.HtmlButton KvkkKaydet;
    }
}
