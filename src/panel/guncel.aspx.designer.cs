namespace LorveRia.panel
{
    public partial class guncel
    {
        protected global::System.Web.UI.HtmlControls.HtmlAnchor HaberListeDiv;

        protected global::System.Web.UI.HtmlControls.HtmlAnchor HaberEkleDiv;

        protected global::System.Web.UI.WebControls.Label Uyari;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Guncel_Liste;

        protected global::System.Web.UI.WebControls.Repeater HaberListesi;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Guncel_Icerik;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl GuncelResimDIV;

        protected global::System.Web.UI.WebControls.FileUpload GuncelResim;

        protected global::System.Web.UI.WebControls.DropDownList GuncelDurum;

        protected global::System.Web.UI.WebControls.TextBox GuncelKonu;

        protected global::System.Web.UI.WebControls.TextBox GuncelBaslik;

        protected global::System.Web.UI.HtmlControls.HtmlTextArea GuncelIcerik;

        protected global::System.Web.UI.HtmlControls.HtmlButton GuncelEkle;

        protected global::System.Web.UI.HtmlControls.HtmlButton GuncelGuncelle;
    }
}
