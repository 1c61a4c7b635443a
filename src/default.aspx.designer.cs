namespace LorveRia
{
    public partial class _default
    {
        protected global::System.Web.UI.WebControls.Repeater SlideRepet;
        protected global::System.Web.UI.HtmlControls.HtmlButton urunlersayfasi;
        protected global::System.Web.UI.HtmlControls.HtmlButton yetkiliservislerimiz;
    }
}
