namespace LorveRia
{
    public partial class yasal
    {
        protected global::System.Web.UI.WebControls.Label kvkkbaslik;

        protected global::System.Web.UI.WebControls.Label kvkkicerik;
    }
}
