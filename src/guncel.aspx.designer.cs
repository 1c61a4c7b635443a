namespace LorveRia
{
    public partial class guncel
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl HaberListesi;
        protected global::System.Web.UI.WebControls.Repeater HaberListele;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl HaberDetay;
        protected global::System.Web.UI.WebControls.Repeater NavbarHaber;
        protected global::System.Web.UI.WebControls.Repeater HaberDetaylari;
    }
}
