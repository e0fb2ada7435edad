// Stand-in for the outside runtime's messages: a request of query operations and the response
// that the query service answers with.
using System.Collections.Generic;

namespace Microsoft.Commerce.Contracts.Messages
{
    public class CommerceRequestContext
    {
        public string Channel { get; set; }

        public string UserId { get; set; }

        public string UserLocale { get; set; }

        public string UserUILocale { get; set; }

        public string RequestId { get; set; }
    }

    public class CommerceRequest
    {
        public CommerceRequest(params CommerceQueryOperation[] operations)
        {
            this.Operations = new List<CommerceQueryOperation>(operations);
        }

        public List<CommerceQueryOperation> Operations { get; private set; }
    }

    /// <summary>
    /// A query for the entities of one model, or, with a relationship name, for the entities
    /// related to each one that its parent query finds.
    /// </summary>
    public class CommerceQueryOperation
    {
        public CommerceQueryOperation(string relationshipName, string modelName)
        {
            this.RelationshipName = relationshipName;
            this.Model = new CommerceEntity(modelName);
            this.SearchCriteria = new CommerceSearchCriteria(modelName);
            this.RelatedOperations = new List<CommerceQueryOperation>();
        }

        public string RelationshipName { get; private set; }

        /// <summary>
        /// The properties to return; all of them when it names none.
        /// </summary>
        public CommerceEntity Model { get; private set; }

        public CommerceSearchCriteria SearchCriteria { get; private set; }

        public List<CommerceQueryOperation> RelatedOperations { get; private set; }
    }

    public class CommerceSearchCriteria
    {
        public CommerceSearchCriteria(string modelName)
        {
            this.Model = new CommerceEntity(modelName);
            this.SortProperties = new List<CommerceSortProperty>();
        }

        /// <summary>
        /// The property values that each entity found must have.
        /// </summary>
        public CommerceEntity Model { get; private set; }

        public List<CommerceSortProperty> SortProperties { get; set; }

        public int FirstItemIndex { get; set; }

        public bool ReturnTotalItemCount { get; set; }
    }

    public enum SortDirection
    {
        Ascending,
        Descending
    }

    public class CommerceSortProperty
    {
        public CommerceSortProperty(string modelName, string propertyName, SortDirection sortDirection)
        {
            this.ModelName = modelName;
            this.PropertyName = propertyName;
            this.SortDirection = sortDirection;
        }

        public string ModelName { get; private set; }

        public string PropertyName { get; private set; }

        public SortDirection SortDirection { get; private set; }
    }

    public class CommerceResponse
    {
        public CommerceResponse()
        {
            this.OperationResponses = new List<CommerceOperationResponse>();
        }

        public List<CommerceOperationResponse> OperationResponses { get; private set; }
    }

    public class CommerceOperationResponse
    {
    }

    public class CommerceQueryOperationResponse : CommerceOperationResponse
    {
        public CommerceQueryOperationResponse(IEnumerable<CommerceEntity> commerceEntities)
        {
            this.CommerceEntities = new List<CommerceEntity>(commerceEntities);
        }

        public List<CommerceEntity> CommerceEntities { get; private set; }
    }
}
