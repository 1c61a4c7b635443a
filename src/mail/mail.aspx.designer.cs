namespace LorveRia.mail
{
    public partial class mail
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
