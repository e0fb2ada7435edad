/*
 * Lists categories of the Adventure Works catalog in two ways and writes them to the response
 * through DisplayHelper. The CS2007 handler walks the root category's child categories through the
 * catalog context's dataset. The CS2009 handler and GetRootCategory instead build a CommerceQuery
 * with a related-item operation, send it through CommerceFoundationServiceAgent.Execute, and read
 * the related entities from relationship properties on the returned entity. Both queries expect
 * exactly one operation response holding one matching entity.
 */
using System;
using Microsoft.Commerce.Common.MessageBuilders;
using Microsoft.Commerce.Contracts;
using Microsoft.Commerce.Contracts.Messages;
using Microsoft.CommerceServer.Catalog;
using System.Linq;

namespace ASPNet3346
{
    public partial class GetCatalogCategories : System.Web.UI.Page
    {
        protected void btnCS2007_Click(Object sender, EventArgs e)
        {
            // The catalog is opened with the en-US locale, the same locale the service agent puts
            // on its request context.
            ProductCatalog productCatalog = Microsoft.CommerceServer.Runtime.CommerceContext.Current.CatalogSystem.GetCatalog(
                "Adventure Works Catalog", "en-US");
            Category category = productCatalog.GetRootCategory();
            // CS 2007 equivalent of:
            // Only returns the name of the Catalog item
            // Does not return the displayname
            CatalogItemsDataSet categoryDataSet = category.ChildCategories.DataSet;

            foreach (CatalogItemsDataSet.CatalogItem item in categoryDataSet.CatalogItems)
            {
                DisplayHelper.DisplayValue("CategoryName", item.CategoryName, Response);
            }
        }
        void GetRootCategory()
        {
            // Create a new catalog query operation.
            CommerceQuery<CommerceEntity> queryBuilder = new CommerceQuery<CommerceEntity>("Catalog");

            // Search by Properties.
            queryBuilder.SearchCriteria.Model.Id = "Adventure Works Catalog";

            // Get the related item of the catalog.
            // Includes the properties 'Id' and 'DisplayName'
            var relatedItem = new CommerceQueryRelatedItem<CommerceEntity>(
                "RootCategory",
                "Category");

            // Only these two properties are requested for the root category, so the DisplayName
            // read further down depends on this list.
            relatedItem.Model.Properties.Add("Id");
            relatedItem.Model.Properties.Add("DisplayName");

            // Add the related item to the catalog query.
            queryBuilder.RelatedOperations.Add(relatedItem);

            // Execute the operation.
            CommerceResponse response = CommerceFoundationServiceAgent.Execute(queryBuilder);

            // Single() throws unless exactly one operation response comes back, which matches the
            // one query sent.
            CommerceQueryOperationResponse opResponse = response.OperationResponses.Single()
                as CommerceQueryOperationResponse;

            // SingleOrDefault throws if more than one catalog matches; the reads below rely on
            // exactly one match.
            CommerceEntity catalog = opResponse.CommerceEntities.SingleOrDefault();

            DisplayHelper.DisplayValue("Catalog ID", catalog.Id, Response);
            DisplayHelper.DisplayValue("IdentifyingProductProperty", catalog.Properties["IdentifyingProductProperty"], Response);

            // Get the related entity.
            CommerceEntity category = (catalog.GetPropertyValue("RootCategory") as CommerceRelationship).Target;
            // The RootCategory property holds a CommerceRelationship whose Target is the category
            // entity filled in by the related-item query.
            DisplayHelper.DisplayValue("Category ID", category.Id, Response);
            DisplayHelper.DisplayValue("Category DisplayName", category.Properties["DisplayName"].ToString(), Response);
        }

        /// <summary>
        /// Writes the catalog and its root category through GetRootCategory.
        /// </summary>
        protected void btnRootCategory_Click(Object sender, EventArgs e)
        {
            GetRootCategory();
        }

        protected void btnCS2009_Click(Object sender, EventArgs e)
        {
            CommerceQuery<CommerceEntity> commerceQuery = new CommerceQuery<CommerceEntity>("Category");
            // The root category is found by its DisplayName value within this catalog, not by its
            // Id.
            commerceQuery.SearchCriteria.Model.Properties["DisplayName"] = "_root_";
            commerceQuery.SearchCriteria.Model.Properties["CatalogId"] = "Adventure Works Catalog";

            // No model properties are listed for the child categories; only their Id is read
            // below.
            var relatedItem = new CommerceQueryRelatedItem<CommerceEntity>("ChildCategories", "Category");
            commerceQuery.RelatedOperations.Add(relatedItem);

            CommerceResponse response = CommerceFoundationServiceAgent.Execute(commerceQuery);
            CommerceQueryOperationResponse opResponse = response.OperationResponses.Single()
                as CommerceQueryOperationResponse;

            CommerceEntity category = opResponse.CommerceEntities.SingleOrDefault();
            // The as cast gives null if ChildCategories is not a CommerceRelationshipList.
            CommerceRelationshipList categoryRelationship =
                category.GetPropertyValue("ChildCategories") as CommerceRelationshipList;

            foreach (var item in categoryRelationship)
            {
                CommerceEntity child = item.Target;
                DisplayHelper.DisplayValue("Root Category ID", child.Id, Response);
            }
        }
    }
}
