/*
 * Defines a page whose Page_Load does nothing, so loading it runs no code of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Microsoft.Commerce.Common.MessageBuilders;
using Microsoft.Commerce.Contracts;
using Microsoft.Commerce.Contracts.Messages;
using Microsoft.CommerceServer.Catalog;

namespace ASPNet3346
{
    public partial class _Default : System.Web.UI.Page
    {
        /// <summary>
        /// Left empty, so loading the page runs only the base Page behavior.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
