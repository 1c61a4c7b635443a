namespace LorveRia.panel
{
    public partial class destek
    {
        protected global::System.Web.UI.HtmlControls.HtmlAnchor DestekMenuDiv;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor DestekİcerikListesiDiv;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor DestekEkleDiv;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor sssListeDiv;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor sssEkleDiv;
        protected global::System.Web.UI.WebControls.Label Uyari;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Icerik_Listesi;
        protected global::System.Web.UI.WebControls.Repeater IcerikListesi;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DestekMenusu;
        protected global::System.Web.UI.WebControls.TextBox MenuAdi;
        protected global::System.Web.UI.HtmlControls.HtmlButton MenuEkle;
        protected global::System.Web.UI.HtmlControls.HtmlButton MenuGuncelle;
        protected global::System.Web.UI.WebControls.Repeater MenuRepet;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor cokluislem;
        protected global::System.Web.UI.HtmlControls.HtmlButton CokluSil;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Destek_Ekleme;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl IcerikRerimBG;
        protected global::System.Web.UI.WebControls.FileUpload IcerikRerim;
        protected global::System.Web.UI.WebControls.DropDownList IcerikMenusKategorisi;
        protected global::System.Web.UI.WebControls.DropDownList IcerikDurumu;
        protected global::System.Web.UI.WebControls.TextBox IcerikKonusu;
        protected global::System.Web.UI.WebControls.TextBox IcerikAdi;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea IcerikAciklamasi;
        protected global::System.Web.UI.HtmlControls.HtmlButton IcerikEkle;
        protected global::System.Web.UI.HtmlControls.HtmlButton IcerikGuncelle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ssslistesi;
        protected global::System.Web.UI.WebControls.Repeater sslisteleri;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl sssekle;
        protected global::System.Web.UI.WebControls.DropDownList sssdurumu;
        protected global::System.Web.UI.WebControls.TextBox SssSirasi;
        protected global::System.Web.UI.WebControls.TextBox sssbaslik;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea sssicerik;
        protected global::System.Web.UI.HtmlControls.HtmlButton ssseklebutton;
        protected global::System.Web.UI.HtmlControls.HtmlButton sssguncellebutton;
    }
}
