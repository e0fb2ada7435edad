using System;
using Microsoft.Commerce.Common.MessageBuilders;
using Microsoft.Commerce.Contracts;
using Microsoft.Commerce.Contracts.Messages;
using Microsoft.CommerceServer.Catalog;
using Microsoft.Commerce.Common;
using System.Linq;

namespace ASPNet3346
{
    public partial class GetAProduct : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the catalog through the older direct catalog API on the current request's commerce
        /// context, not through the message-based service.
        /// </summary>
        protected void btnCS2007_Click(Object sender, EventArgs e)
        {
           GetCatalog(Microsoft.CommerceServer.Runtime.CommerceContext.Current.CatalogSystem,"Adventure Works Catalog");
        }

        /// <summary>
        /// Loads the named catalog in the en-US culture and writes its name and identifying product
        /// property straight into the page output, with no separator between the two values.
        /// </summary>
        void GetCatalog(CatalogContext context, string catalogName)
        {
            ProductCatalog productCatalog = context.GetCatalog(catalogName, "en-US");
            Response.Write(productCatalog.Name);
            Response.Write(productCatalog.IdentifyingProductProperty);
        }

        /// <summary>
        /// Builds one product query with a related Variants query, sends it through the service
        /// agent and writes the returned product's id.
        /// </summary>
        protected void btnCS2009_Click(Object sender, EventArgs e)
        {
            // Create a new query builder to search for a specific product.
            CommerceQuery<CommerceEntity> queryBuilder = new CommerceQuery<CommerceEntity>("Product");

            // Search by Properties.
            // This sample searches for the give product with a particular Product Id.
            queryBuilder.SearchCriteria.Model.Properties["CatalogId"] = "Adventure Works Catalog";
            // The product is matched by its id within the catalog set by the CatalogId search
            // property, so both values together pick one product.
            queryBuilder.SearchCriteria.Model.Id = "AW200-12";

            // Specify the properties to return.
            queryBuilder.Model.Properties.Add("Id");
            // Only the properties added to the model are returned; any other property read from
            // the result is not filled in.
            queryBuilder.Model.Properties.Add("DisplayName");
            queryBuilder.Model.Properties.Add("Description");
            queryBuilder.Model.Properties.Add("ListPrice");

            // Get related items of the product.
            // Return the related variants sorted by color (ascending).
            var relatedItem = new CommerceQueryRelatedItem<CommerceEntity>(
                "Variants",
                "Variant");
            // A new list is assigned before adding to it, so the sort property below is the only
            // sort applied to the variants.
            relatedItem.SearchCriteria.SortProperties = new System.Collections.Generic.List<CommerceSortProperty>();
            relatedItem.SearchCriteria.SortProperties.Add(new CommerceSortProperty(
                "Variant",
                "ProductColor",
                SortDirection.Ascending));
            // Starts paging at the first variant, and the total variant count is returned along
            // with the page.
            relatedItem.SearchCriteria.FirstItemIndex = 0;
            relatedItem.SearchCriteria.ReturnTotalItemCount = true;

            // You can also specify the other model to retrieve as part of the related operation.
            relatedItem.Model.Properties.Add("Id");
            // Variant model properties are requested separately from the product's own model
            // properties.
            relatedItem.Model.Properties.Add("VariantCode");
            relatedItem.Model.Properties.Add("ProductColor");

            // The variants query only runs as part of the product query once it is added to
            // RelatedOperations.
            queryBuilder.RelatedOperations.Add(relatedItem);

            // Execute the operation.
            CommerceResponse response = CommerceFoundationServiceAgent.Execute(queryBuilder);

            // Single() throws unless the response holds exactly one operation response, which
            // matches the one query sent.
            CommerceQueryOperationResponse opResponse = response.OperationResponses.Single()
                as CommerceQueryOperationResponse;

            CommerceEntity product = opResponse.CommerceEntities.SingleOrDefault();
            Response.Write(product.Id);
        }
    }
}
