namespace ASPNet3346
{
    public partial class UpmMembership
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Button btnCreateUser;

        protected global::System.Web.UI.WebControls.Button btnAuthenticate;

        protected global::System.Web.UI.WebControls.Button btnTryLock;
    }
}
