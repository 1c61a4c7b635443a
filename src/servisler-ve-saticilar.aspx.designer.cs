namespace LorveRia
{
    public partial class servisler_ve_saticilar
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Label markasay;

        protected global::System.Web.UI.WebControls.Label grupsay;

        protected global::System.Web.UI.WebControls.Label tipsay;

        protected global::System.Web.UI.WebControls.Label ilsay;

        protected global::System.Web.UI.WebControls.Label toplamsersat;

        protected global::System.Web.UI.WebControls.Label ilcesay;

        protected global::System.Web.UI.WebControls.TextBox SerSatSearch;

        protected global::System.Web.UI.WebControls.Label IdTasi;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.DropDownList IlSec;

        protected global::System.Web.UI.UpdatePanel UpdatePanel2;

        protected global::System.Web.UI.WebControls.DropDownList IlceSec;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl MarkaId;

        protected global::System.Web.UI.WebControls.Repeater MarkaRepet;

        protected global::System.Web.UI.WebControls.Repeater TipRepet;

        protected global::System.Web.UI.WebControls.Repeater GrupRepet;

        protected global::System.Web.UI.HtmlControls.HtmlButton FilitreReset;

        protected global::System.Web.UI.WebControls.Repeater ServisSaticiListesi;

        protected global::System.Web.UI.HtmlControls.HtmlImage Yukleyici;

        protected global::System.Web.UI.HtmlControls.HtmlButton DahaCokFirma;
    }
}
