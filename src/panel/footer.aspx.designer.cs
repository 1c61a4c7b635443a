namespace LorveRia.panel
{
    public partial class footer
    {
        protected global::System.Web.UI.WebControls.Label Uyari;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Footer;

        protected global::System.Web.UI.WebControls.TextBox FooterBaslik1;

        protected global::System.Web.UI.HtmlControls.HtmlTextArea FooterIcerik1;

        protected global::System.Web.UI.WebControls.TextBox FooterBaslik2;

        protected global::System.Web.UI.HtmlControls.HtmlTextArea FooterIcerik2;

        protected global::System.Web.UI.WebControls.TextBox FooterBaslik3;

        protected global::System.Web.UI.HtmlControls.HtmlTextArea FooterIcerik3;

        protected global::System.Web.UI.WebControls.TextBox FooterBaslik4;

        protected global::System.Web.UI.WebControls.TextBox Facebook;

        protected global::System.Web.UI.WebControls.TextBox Instagram;

        protected global::System.Web.UI.WebControls.TextBox Linkedin;

        protected global::System.Web.UI.WebControls.TextBox Twitter;

        protected global::System.Web.UI.WebControls.TextBox Youtube;

        protected global::System.Web.UI.HtmlControls.HtmlButton HakkimizdaKaydet;
    }
}
