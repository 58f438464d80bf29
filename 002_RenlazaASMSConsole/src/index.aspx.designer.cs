namespace Renlaza.ASMS.Console
{
    public partial class index
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form;
    }
}
