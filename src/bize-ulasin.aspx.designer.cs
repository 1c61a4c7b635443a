namespace LorveRia
{
    public partial class bize_ulasin
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl IletisimSection;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor iletisimatt;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl IletisimFormSection;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor iletisimformatt;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ServisSaticiSection;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor yetkiliatt;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl IkSection;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor ikatt;
        protected global::System.Web.UI.WebControls.Label Uyari;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Iletisim;
        protected global::System.Web.UI.WebControls.Repeater IletisimFirmalar;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl IletisimFormu;
        protected global::System.Web.UI.WebControls.DropDownList IletisimKonu;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl diger;
        protected global::System.Web.UI.WebControls.TextBox Diğerkonu;
        protected global::System.Web.UI.WebControls.DropDownList IletisimIl;
        protected global::System.Web.UI.WebControls.DropDownList IletisimIlce;
        protected global::System.Web.UI.WebControls.TextBox IletisimAd;
        protected global::System.Web.UI.WebControls.TextBox IletisimMail;
        protected global::System.Web.UI.WebControls.TextBox IletisimTel;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea IletisimMesaj;
        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox IletisimMailUlas;
        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox IletisimTelUlas;
        protected global::System.Web.UI.HtmlControls.HtmlButton IletisimGonder;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl YetkiliServisFormu;
        protected global::System.Web.UI.WebControls.DropDownList SersatBasvuruTuru;
        protected global::System.Web.UI.WebControls.TextBox sersatAd;
        protected global::System.Web.UI.WebControls.TextBox sersatSoyad;
        protected global::System.Web.UI.WebControls.TextBox sersatMail;
        protected global::System.Web.UI.WebControls.TextBox sersatTel;
        protected global::System.Web.UI.WebControls.DropDownList SersatIl;
        protected global::System.Web.UI.WebControls.DropDownList SersatIlce;
        protected global::System.Web.UI.WebControls.TextBox SersatFirmaUnvani;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea SersatFirmaAdresi;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea SersatBasvuruNotu;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ServisPhotoDIV;
        protected global::System.Web.UI.WebControls.FileUpload SersatBelge;
        protected global::System.Web.UI.HtmlControls.HtmlButton ServisBasvur;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl InsanKaynaklari;
        protected global::System.Web.UI.WebControls.TextBox ikadsoyad;
        protected global::System.Web.UI.WebControls.DropDownList ikdepartman;
        protected global::System.Web.UI.WebControls.DropDownList IkIl;
        protected global::System.Web.UI.WebControls.DropDownList IkIlce;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea ikadres;
        protected global::System.Web.UI.HtmlControls.HtmlButton isbasvurus;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div2;
        protected global::System.Web.UI.WebControls.FileUpload ikbelgeup;
    }
}
