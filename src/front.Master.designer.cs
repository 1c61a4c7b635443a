namespace LorveRia
{
    public partial class front
    {
        protected global::System.Web.UI.WebControls.Label deneme;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor anasayfa;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor kurumsal;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor urunlerimiz;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor servis;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor haberler;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor destek;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor bizeulasin;
        protected global::System.Web.UI.WebControls.Label Uyari;
        protected global::System.Web.UI.WebControls.TextBox HizliMesajAdiniz;
        protected global::System.Web.UI.WebControls.TextBox HizliMesajSoyadiniz;
        protected global::System.Web.UI.WebControls.TextBox HizliMesajMail;
        protected global::System.Web.UI.WebControls.TextBox HizliTelefon;
        protected global::System.Web.UI.WebControls.DropDownList HizliMesajKonu;
        protected global::System.Web.UI.WebControls.TextBox HizliMesajBaslik;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea HizliMesajIcerik;
        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox MesajIle;
        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox TelefonIle;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
        protected global::System.Web.UI.WebControls.Repeater FooterRepet;
        protected global::System.Web.UI.WebControls.Label LoadPage;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor autoclick;
    }
}
