namespace LorveRia.panel
{
    public partial class kurumsal
    {
        protected global::System.Web.UI.HtmlControls.HtmlAnchor HakkimizdaDiv;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor HaierDiv;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor MideaDiv;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor EmptyStart;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor TanitimFlimleriDiv;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor VideoEkle;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor EmptyEnd;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor BelgelerimizDiv;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor BelgeEkleDiv;
        protected global::System.Web.UI.WebControls.Label Uyari;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Hakkimizda;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl HakkimizdaResimBG;
        protected global::System.Web.UI.WebControls.FileUpload HakkimizdaResim;
        protected global::System.Web.UI.WebControls.DropDownList HakkimizdaDurum;
        protected global::System.Web.UI.WebControls.TextBox HakkimizdaBaslik;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea HakkimizdaIcerik;
        protected global::System.Web.UI.HtmlControls.HtmlButton HakkimizdaKaydet;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Haier_Ekle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl HaierPrevImage;
        protected global::System.Web.UI.WebControls.FileUpload HaierResim;
        protected global::System.Web.UI.WebControls.DropDownList HaierDurum;
        protected global::System.Web.UI.WebControls.TextBox HaierBaslik;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea HaierIcerik;
        protected global::System.Web.UI.HtmlControls.HtmlButton HaierKaydet;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Midea_Ekle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl MideaResimBG;
        protected global::System.Web.UI.WebControls.FileUpload MideaResim;
        protected global::System.Web.UI.WebControls.DropDownList MideaDurum;
        protected global::System.Web.UI.WebControls.TextBox MideaBaslik;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea MideaIcerik;
        protected global::System.Web.UI.HtmlControls.HtmlButton MideaKaydet;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Tanitim_Flimleri;
        protected global::System.Web.UI.WebControls.Repeater VideoListesi;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Tanitim_Filmi_Ekle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl VideoImageBG;
        protected global::System.Web.UI.WebControls.FileUpload VideoImage;
        protected global::System.Web.UI.WebControls.DropDownList VideoDurumu;
        protected global::System.Web.UI.WebControls.TextBox VideoKategorisi;
        protected global::System.Web.UI.WebControls.TextBox VideoKonusu;
        protected global::System.Web.UI.WebControls.DropDownList VideoGenisliks;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor AktifLink;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor PasifLink;
        protected global::System.Web.UI.WebControls.DropDownList VideoYuksekliks;
        protected global::System.Web.UI.WebControls.TextBox VideoLinki;
        protected global::System.Web.UI.WebControls.TextBox VideoBaslik;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea VideoIcerik;
        protected global::System.Web.UI.HtmlControls.HtmlButton VideoKaydet;
        protected global::System.Web.UI.HtmlControls.HtmlButton VideoGuncelle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Belgelerimiz;
        protected global::System.Web.UI.WebControls.Repeater BelgeListele;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Belge_Ekle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl BelgeImageBG;
        protected global::System.Web.UI.WebControls.FileUpload BelgeImage;
        protected global::System.Web.UI.WebControls.DropDownList BelgeDurumu;
        protected global::System.Web.UI.WebControls.TextBox BelgeVerilme;
        protected global::System.Web.UI.WebControls.TextBox BelgeTarihi;
        protected global::System.Web.UI.WebControls.TextBox BelgeAdi;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea BelgeIcerik;
        protected global::System.Web.UI.HtmlControls.HtmlButton BelgeKaydet;
        protected global::System.Web.UI.HtmlControls.HtmlButton BelgeGuncelle;
    }
}
