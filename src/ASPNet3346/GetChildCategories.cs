/*
 * Lists the child categories of the Departments category in the Adventure Works catalog in two
 * ways. btnCS2007_Click loads the catalog and walks the rows of the category's child-category data
 * set. btnCS2009_Click queries the category with a related ChildCategories operation, so the
 * children come back with it, then writes each child's display name.
 */
namespace ASPNet3346
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    using Microsoft.CommerceServer.Catalog;
    using Microsoft.CommerceServer.Runtime;

    using Microsoft.Commerce.Common;
    using Microsoft.Commerce.Contracts;
    using Microsoft.Commerce.Common.MessageBuilders;
    using Microsoft.Commerce.Contracts.Messages;

    public partial class GetChildCategories : System.Web.UI.Page
    {
        protected void btnCS2007_Click(object sender, EventArgs e)
        {
            ProductCatalog catalog = CommerceContext.Current.CatalogSystem.GetCatalog( "Adventure Works Catalog", "en-US");

            Category category = catalog.GetCategory("Departments");

            foreach (CatalogItemsDataSet.CatalogItem childCategory in category.ChildCategories.DataSet.CatalogItems)
            {
                DisplayHelper.DisplayValue("CategoryName", childCategory.CategoryName, Response);
            }
        }

        protected void btnCS2009_Click(object sender, EventArgs e)
        {
            CommerceQuery<CommerceEntity> query = new CommerceQuery<CommerceEntity>("Category");

            query.SearchCriteria.Model.Id = "Departments";
            // The search model names both the category and the catalog it belongs to.
            query.SearchCriteria.Model.Properties["CatalogId"] = "Adventure Works Catalog";

            // Requests the ChildCategories relationship, whose targets are Category entities, to
            // be returned along with the category.
            CommerceQueryRelatedItem<CommerceEntity> categoryRelation = new CommerceQueryRelatedItem<CommerceEntity>("ChildCategories", "Category");
            query.RelatedOperations.Add(categoryRelation);

            CommerceResponse response = CommerceFoundationServiceAgent.Execute(query);

            CommerceQueryOperationResponse queryResponse = response.OperationResponses.Single() as CommerceQueryOperationResponse;
            CommerceEntity category = queryResponse.CommerceEntities.SingleOrDefault();

            // The as cast gives null when the property is absent or is not a relationship list.
            CommerceRelationshipList childCategories = category.GetPropertyValue("ChildCategories") as CommerceRelationshipList;

            foreach (CommerceRelationship childCategory in childCategories)
            {
                // Each relationship's Target holds the child category entity returned in the
                // reply.
                CommerceEntity childEntity = childCategory.Target;
                DisplayHelper.DisplayValue("DisplayName", childEntity.Properties["DisplayName"], Response);
            }
        }

    }
}
