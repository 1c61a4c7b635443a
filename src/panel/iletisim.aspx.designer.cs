namespace LorveRia.panel
{
    public partial class bize_ulasin
    {
        protected global::System.Web.UI.WebControls.Label Uyari;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Iletisim;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl IletisimResimBG;

        protected global::System.Web.UI.WebControls.FileUpload IletisimResim;

        protected global::System.Web.UI.WebControls.DropDownList FirmaDurumu;

        protected global::System.Web.UI.WebControls.TextBox FirmaAdi;

        protected global::System.Web.UI.HtmlControls.HtmlTextArea FirmaAdres;

        protected global::System.Web.UI.WebControls.TextBox FirmaTel1;

        protected global::System.Web.UI.WebControls.TextBox FirmaTel2;

        protected global::System.Web.UI.WebControls.TextBox FirmaTel3;

        protected global::System.Web.UI.WebControls.TextBox FirmaFax;

        protected global::System.Web.UI.WebControls.TextBox FirmaHarita;

        protected global::System.Web.UI.HtmlControls.HtmlButton FirmaKayedet;

        protected global::System.Web.UI.HtmlControls.HtmlButton FirmaGuncelle;

        protected global::System.Web.UI.WebControls.Repeater IletisimFirmalar;
    }
}
