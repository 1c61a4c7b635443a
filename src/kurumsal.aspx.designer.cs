namespace LorveRia
{
    public partial class kurumsal
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl HakkimizdaActive;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl HaierActive;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl MideaActive;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ReferansActive;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl TanitimActive;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl BelgeActive;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl HakkimizdaSayfasi;
        protected global::System.Web.UI.WebControls.Repeater HakkimizdaIcerik;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl HaierSayfasi;
        protected global::System.Web.UI.WebControls.Repeater HaierIcerik;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl MideaSayfasi;
        protected global::System.Web.UI.WebControls.Repeater MideaIcerik;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl RefransListe;
        protected global::System.Web.UI.WebControls.Repeater ReferansRepet;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ReferansIcerik;
        protected global::System.Web.UI.WebControls.Repeater ReferansIcerikler;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl TanitimFlimListe;
        protected global::System.Web.UI.WebControls.Repeater TanitimVideoListe;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl TanitimFlimleriDetay;
        protected global::System.Web.UI.WebControls.Repeater TanitimFlimIcerik;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl BelgeListesi;
        protected global::System.Web.UI.WebControls.Repeater BelgelerListele;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl BelgeIcerik;
        protected global::System.Web.UI.WebControls.Repeater BelgeDetay;
    }
}
