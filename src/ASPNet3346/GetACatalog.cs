/*
 * Fetches one named catalog in two ways and prints its name and identifying product property.
 * btnCS2007_Click asks the current commerce context's catalog system, while btnCS2009_Click sends
 * a catalog query through the foundation service agent and unpacks the reply.
 */
namespace ASPNet3346 
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.Management;
    using System.Web.UI.HtmlControls;
    using System.Linq;
    
    using Microsoft.CommerceServer.Catalog;
    using Microsoft.CommerceServer.Runtime;

    using Microsoft.Commerce.Common;
    using Microsoft.Commerce.Contracts;
    using Microsoft.Commerce.Common.MessageBuilders;
    using Microsoft.Commerce.Contracts.Messages;

    

    public partial class GetACatalog : System.Web.UI.Page
    {
        protected void btnCS2007_Click(object sender, EventArgs e)
        {
            ProductCatalog catalog = CommerceContext.Current.CatalogSystem.GetCatalog( "Adventure Works Catalog", "en-US");

            DisplayHelper.DisplayValue("Catalog ID", catalog.Name, Response);
            DisplayHelper.DisplayValue("IdentifyingProductProperty", catalog.IdentifyingProductProperty, Response);
        }

        protected void btnCS2009_Click(object sender, EventArgs e)
        {
            CommerceQuery<CommerceEntity> query = new CommerceQuery<CommerceEntity>("Catalog");
            query.SearchCriteria.Model.Id = "Adventure Works Catalog";

            CommerceResponse response = CommerceFoundationServiceAgent.Execute(query);

            // Single throws unless exactly one operation response comes back, and the as cast
            // gives null if that response is not a query response.
            CommerceQueryOperationResponse queryResponse = response.OperationResponses.Single() as CommerceQueryOperationResponse;
            // SingleOrDefault yields null when no catalog matches, and throws if more than one
            // does.
            CommerceEntity catalog = queryResponse.CommerceEntities.SingleOrDefault();

            DisplayHelper.DisplayValue("Catalog ID", catalog.Id, Response);
            DisplayHelper.DisplayValue("IdentifyingProductProperty", catalog.Properties["IdentifyingProductProperty"], Response);
            
        }
    }
}
