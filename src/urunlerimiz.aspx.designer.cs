namespace LorveRia
{
    public partial class urunlerimiz
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Label MarkaSay;
        protected global::System.Web.UI.WebControls.Label GrupSay;
        protected global::System.Web.UI.WebControls.Label TurSay;
        protected global::System.Web.UI.WebControls.Label TipSay;
        protected global::System.Web.UI.WebControls.Label KapasiteSay;
        protected global::System.Web.UI.WebControls.Label CinsSay;
        protected global::System.Web.UI.WebControls.Label IdTasi;
        protected global::System.Web.UI.WebControls.TextBox UrunAra;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl MarkaDiv;
        protected global::System.Web.UI.WebControls.Repeater MarkaRepet;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl GrupDiv;
        protected global::System.Web.UI.WebControls.Repeater GrupRepet;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl TipDIV;
        protected global::System.Web.UI.WebControls.Repeater TipRepet;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl TurDIV;
        protected global::System.Web.UI.WebControls.Repeater TurRepet;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl CinsDIV;
        protected global::System.Web.UI.WebControls.Repeater CinsRepet;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl KapasiteDIV;
        protected global::System.Web.UI.WebControls.Repeater KapasiteRepet;
        protected global::System.Web.UI.HtmlControls.HtmlButton FilitreReset;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl UrunListesi;
        protected global::System.Web.UI.WebControls.Repeater UrunListele;
        protected global::System.Web.UI.WebControls.Label Uyari;
        protected global::System.Web.UI.HtmlControls.HtmlImage Yukleyici;
        protected global::System.Web.UI.HtmlControls.HtmlButton DahaCokUrun;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl UrunDetay;
        protected global::System.Web.UI.WebControls.Repeater urunslider;
        protected global::System.Web.UI.WebControls.Repeater urunsliderzoom;
        protected global::System.Web.UI.WebControls.Repeater UrunDetaylari;
        protected global::System.Web.UI.WebControls.Repeater UrunDetaylarialtkisim;
    }
}
