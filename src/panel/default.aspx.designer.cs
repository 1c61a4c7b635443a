namespace LorveRia.panel
{
    public partial class _default
    {
        protected global::System.Web.UI.WebControls.Label datetime;

        protected global::System.Web.UI.WebControls.Repeater updatepanel;
    }
}
