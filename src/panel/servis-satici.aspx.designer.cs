namespace LorveRia.panel
{
    public partial class servis_satici
    {
        protected global::System.Web.UI.HtmlControls.HtmlAnchor ServisSaticiEkleDiv;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor ServisSaticiListeDiv;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor TipGrupDiv;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor TipEkleDiv;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor MarkaEkleDiv;
        protected global::System.Web.UI.WebControls.Label Uyari;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Servis_Satici_Listesi;
        protected global::System.Web.UI.WebControls.TextBox FirmaAra;
        protected global::System.Web.UI.WebControls.Repeater SersatListesi;
        protected global::System.Web.UI.HtmlControls.HtmlButton DahaCokUrun;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Servis_Satici_Ekle;
        protected global::System.Web.UI.WebControls.DropDownList ServisSaticiYetkili;
        protected global::System.Web.UI.WebControls.DropDownList ServisSaticiTip;
        protected global::System.Web.UI.WebControls.DropDownList ServisSaticiDurum;
        protected global::System.Web.UI.WebControls.DropDownList ServisSaticiMarka;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ResimBackground;
        protected global::System.Web.UI.WebControls.FileUpload ServisResimUp;
        protected global::System.Web.UI.WebControls.TextBox ServisAdi;
        protected global::System.Web.UI.WebControls.TextBox ServisTelefon;
        protected global::System.Web.UI.WebControls.DropDownList ServisSaticiIl;
        protected global::System.Web.UI.WebControls.DropDownList ServisSaticiIlce;
        protected global::System.Web.UI.WebControls.DropDownList ServisSaticiGosterilecekIl;
        protected global::System.Web.UI.WebControls.TextBox ServisSaticiMaps;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea ServisSaticiAdres;
        protected global::System.Web.UI.HtmlControls.HtmlButton ServisSaticiEkle;
        protected global::System.Web.UI.HtmlControls.HtmlButton ServisSaticiGuncelle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Tip_Ekle;
        protected global::System.Web.UI.WebControls.TextBox TipAdi;
        protected global::System.Web.UI.HtmlControls.HtmlButton TipEkle;
        protected global::System.Web.UI.HtmlControls.HtmlButton TipGuncelle;
        protected global::System.Web.UI.WebControls.Repeater TipRepet;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Marka_Ekle;
        protected global::System.Web.UI.WebControls.TextBox MarkaAdi;
        protected global::System.Web.UI.HtmlControls.HtmlButton MarkaEkle;
        protected global::System.Web.UI.HtmlControls.HtmlButton MarkaGuncelle;
        protected global::System.Web.UI.WebControls.Repeater MarkaRepet;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Grup_Ekle;
        protected global::System.Web.UI.WebControls.TextBox GrupAdi;
        protected global::System.Web.UI.HtmlControls.HtmlButton GrupEkle;
        protected global::System.Web.UI.HtmlControls.HtmlButton GrupGuncelle;
        protected global::System.Web.UI.WebControls.Repeater GrupRepet;
    }
}
