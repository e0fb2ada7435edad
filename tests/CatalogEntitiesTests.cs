/*
 * Checks the typed catalog wrappers against a query run through the site's service agent: a
 * product found by catalog and Id, with its variants fetched as a related query sorted by color,
 * and the agent's refusal of a null operation.
 */
using System;
using System.Linq;
using ASPNet3346;
using Microsoft.Commerce.Common.MessageBuilders;
using Microsoft.Commerce.Contracts;
using Microsoft.Commerce.Contracts.Messages;
using Microsoft.Samples.Commerce.Catalog.CommerceEntities;
using Xunit;

namespace ASPNet3346.Tests
{
    public class CatalogEntitiesTests
    {
        [Fact]
        public void WrapsAProductAndItsVariantsFromAQuery()
        {
            CommerceQuery<CommerceEntity> query = new CommerceQuery<CommerceEntity>(Product.ModelNameDefinition);
            query.SearchCriteria.Model.Properties[Product.PropertyName.CatalogId] = CommerceFoundationServiceAgent.Catalog;
            // Both set properties must match; the catalog Id is filled in for each item from the
            // catalog element that holds it, so this picks the one product.
            query.SearchCriteria.Model.Id = "AW200-12";
            var variants = new CommerceQueryRelatedItem<CommerceEntity>(Product.RelationshipName.Variants, Variant.ModelNameDefinition);
            variants.SearchCriteria.SortProperties.Add(new CommerceSortProperty(Variant.ModelNameDefinition, Variant.PropertyName.Color, SortDirection.Ascending));
            query.RelatedOperations.Add(variants);

            CommerceQueryOperationResponse response = (CommerceQueryOperationResponse)CommerceFoundationServiceAgent.Execute(query).OperationResponses.Single();
            Product product = response.CommerceEntities.Single();

            Assert.Equal("Trailhead Boot", product.DisplayName);
            Assert.Equal(89.99m, product.ListPrice);
            // The variants come back in the order of the related query's ascending Color sort.
            Assert.Equal(new[] { "Black", "Brown", "Tan" }, product.Variants.Select(v => ((Variant)v.Target).Color));
        }

        [Fact]
        public void ExecuteRefusesNoOperation()
        {
            Assert.Equal("operation", Assert.Throws<ArgumentNullException>(() => CommerceFoundationServiceAgent.Execute(null)).ParamName);
        }
    }
}
