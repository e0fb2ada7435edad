namespace ASPNet3346
{
    public partial class GetACatalog
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Button btnCS2007;

        protected global::System.Web.UI.WebControls.Button btnCS2009;
    }
}
