namespace LorveRia
{
    public partial class destek
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl sssliactive;
        protected global::System.Web.UI.WebControls.Repeater MenuRepet;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ssslisteleri;
        protected global::System.Web.UI.WebControls.Repeater ssslist;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl IcerikListesi;
        protected global::System.Web.UI.WebControls.Repeater IcerikListe;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl IcerikDetay;
        protected global::System.Web.UI.WebControls.Repeater IcerikDetaylari;
    }
}
