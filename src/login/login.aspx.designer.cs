namespace LorveRia.login
{
    public partial class login1
    {
        protected global::System.Web.UI.WebControls.Label Uyari;

        protected global::System.Web.UI.WebControls.TextBox MailAdres;

        protected global::System.Web.UI.WebControls.TextBox Sifre;

        protected global::System.Web.UI.HtmlControls.HtmlButton GirisYap;

        protected global::System.Web.UI.WebControls.Label UserControl;

        protected global::System.Web.UI.HtmlControls.HtmlAnchor FacebookKimlik;

        protected global::System.Web.UI.HtmlControls.HtmlAnchor InstagramKimlik;

        protected global::System.Web.UI.HtmlControls.HtmlAnchor TwitterKimlik;
    }
}
