// Stand-in for the outside runtime's message-based query service: it answers each query from the
// catalog file of the catalog runtime stand-in, in the culture of the request context.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Commerce.Contracts;
using Microsoft.Commerce.Contracts.Messages;
using Microsoft.CommerceServer.Runtime;

namespace Microsoft.Commerce.Common
{
    public static class ParameterChecker
    {
        public static void CheckForNull(object value, string name)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
        }
    }

    public class OperationServiceAgent
    {
        static readonly string[] Models = { "Catalog", "Category", "Product", "Variant" };

        // Each relationship, as the model it goes from and the model it goes to.
        static readonly Dictionary<string, string> Relationships = new Dictionary<string, string>
        {
            { "RootCategory", "Catalog/Category" },
            { "ChildCategories", "Category/Category" },
            { "ChildProducts", "Category/Product" },
            { "Variants", "Product/Variant" },
        };

        public CommerceResponse ProcessRequest(CommerceRequestContext context, CommerceRequest request)
        {
            List<XElement> catalogs = CommerceContext.Current.CatalogSystem.Catalogs(context.UserLocale).ToList();
            CommerceResponse response = new CommerceResponse();
            foreach (CommerceQueryOperation operation in request.Operations)
            {
                string modelName = operation.Model.ModelName;
                // Only these four catalog models are answered, and any other model throws
                // NotSupportedException; the runtime's own service also serves other models, such
                // as baskets and user profiles, and operations that create, update or delete.
                if (!Models.Contains(modelName))
                {
                    throw new NotSupportedException("Unknown model: " + modelName);
                }

                response.OperationResponses.Add(new CommerceQueryOperationResponse(
                    Select(catalogs.SelectMany(c => c.DescendantsAndSelf(modelName)), operation)));
            }

            return response;
        }

        /// <summary>
        /// The items whose properties equal each one set on the search model, sorted, from the first
        /// item index on, each with the properties that the operation's model names.
        /// </summary>
        static List<CommerceEntity> Select(IEnumerable<XElement> items, CommerceQueryOperation operation)
        {
            CommerceSearchCriteria criteria = operation.SearchCriteria;
            var found = items
                .Select(item => new { Item = item, Entity = ToEntity(item) })
                .Where(f => criteria.Model.Properties.All(p => p.Value == null || p.Value.Equals(f.Entity.GetPropertyValue(p.Key))))
                .OrderBy(f => 0);
            foreach (CommerceSortProperty sort in criteria.SortProperties)
            {
                string name = sort.PropertyName;
                found = sort.SortDirection == SortDirection.Ascending
                    ? found.ThenBy(f => f.Entity.GetPropertyValue(name))
                    : found.ThenByDescending(f => f.Entity.GetPropertyValue(name));
            }

            return found.Skip(criteria.FirstItemIndex).Select(f => Project(f.Item, f.Entity, operation)).ToList();
        }

        static CommerceEntity Project(XElement item, CommerceEntity entity, CommerceQueryOperation operation)
        {
            CommerceEntity result = new CommerceEntity(entity.ModelName);
            foreach (KeyValuePair<string, object> property in entity.Properties)
            {
                if (operation.Model.Properties.Count == 0 || operation.Model.Properties.ContainsKey(property.Key))
                {
                    result.SetPropertyValue(property.Key, property.Value);
                }
            }

            foreach (CommerceQueryOperation related in operation.RelatedOperations)
            {
                string name = related.RelationshipName;
                string path;
                if (!Relationships.TryGetValue(name, out path) || path != entity.ModelName + "/" + related.Model.ModelName)
                {
                    throw new NotSupportedException(string.Format(
                        "Unknown relationship {0} from {1} to {2}", name, entity.ModelName, related.Model.ModelName));
                }

                IEnumerable<CommerceRelationship> targets = Select(item.Elements(related.Model.ModelName), related)
                    .Select(target => new CommerceRelationship(target));
                result.SetPropertyValue(name, name == "RootCategory" ? (object)targets.Single() : new CommerceRelationshipList(targets));
            }

            return result;
        }

        /// <summary>
        /// The item's attributes as its properties, with the Id of the catalog that holds it.
        /// </summary>
        static CommerceEntity ToEntity(XElement item)
        {
            CommerceEntity entity = new CommerceEntity(item.Name.LocalName);
            foreach (XAttribute attribute in item.Attributes())
            {
                string name = attribute.Name.LocalName;
                entity.SetPropertyValue(name, name == "ListPrice" ? (object)decimal.Parse(attribute.Value, CultureInfo.InvariantCulture) : attribute.Value);
            }

            XElement catalog = item.AncestorsAndSelf("Catalog").First();
            if (catalog != item)
            {
                entity.SetPropertyValue("CatalogId", (string)catalog.Attribute("Id"));
            }

            return entity;
        }
    }
}
