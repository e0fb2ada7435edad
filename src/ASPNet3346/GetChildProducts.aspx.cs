using System;
using System.Linq;
using Microsoft.Commerce.Common.MessageBuilders;
using Microsoft.Commerce.Contracts;
using Microsoft.Commerce.Contracts.Messages;
using Microsoft.CommerceServer.Catalog;

namespace ASPNet3346
{
    public partial class GetChildProducts : System.Web.UI.Page
    {
        /// <summary>
        /// Lists the Boots category's child products through the older direct catalog API.
        /// </summary>
        protected void btnCS2007_Click(Object sender, EventArgs e)
        {
            ProductCatalog productCatalog = Microsoft.CommerceServer.Runtime.CommerceContext.Current.CatalogSystem.GetCatalog(
                "Adventure Works Catalog", "en-US");
            Category category = productCatalog.GetCategory("Boots");
            // CS 2007 equivalent of:
            // Includes the 'DisplayName'
            ProductCollection children = category.ChildProducts;

            foreach (Product p in children)
            {
                // DisplayName is read from each typed Product object.
                DisplayHelper.DisplayValue("DisplayName", p.DisplayName, Response);
            }
        }

        /// <summary>
        /// Queries the Boots category with its ChildProducts relationship and writes each child
        /// product's display name.
        /// </summary>
        protected void btnCS2009_Click(Object sender, EventArgs e)
        {
            // Create a new query builder to search for a specific product.
            CommerceQuery<CommerceEntity> queryBuilder = new CommerceQuery<CommerceEntity>("Category");

            // Search by Properties.
            // This sample searches for the Boot category in the Adventure Works catalog.
            queryBuilder.SearchCriteria.Model.Id = "Boots";
            // The category id is matched within this catalog, so the same id in another catalog is
            // not returned.
            queryBuilder.SearchCriteria.Model.Properties["CatalogId"] = "Adventure Works Catalog";

            // Get related items of the product.
            // Return all child products of the Boots category.
            var relatedItem = new CommerceQueryRelatedItem<CommerceEntity>(
                "ChildProducts",
                "Product");

            // No model properties are added to the related query, so the child products come back
            // with their default properties.
            queryBuilder.RelatedOperations.Add(relatedItem);

            // Execute the operation.
            CommerceResponse response = CommerceFoundationServiceAgent.Execute(queryBuilder);

            CommerceQueryOperationResponse opResponse = response.OperationResponses.Single()
                as CommerceQueryOperationResponse;

            CommerceEntity category = opResponse.CommerceEntities.SingleOrDefault();
            CommerceRelationshipList childProductsRelationship =
                category.GetPropertyValue("ChildProducts") as CommerceRelationshipList;
            // The relationship is null when the category comes back without ChildProducts, and
            // then nothing is written.
            if (childProductsRelationship != null)
            {
                foreach (var childProductRelationship in childProductsRelationship)
                {
                    // Each relationship entry holds the child product entity in its Target.
                    CommerceEntity childProduct = childProductRelationship.Target;
                    DisplayHelper.DisplayValue("DisplayName", childProduct.Properties["DisplayName"], Response);
                }
            }
        }
    }
}
