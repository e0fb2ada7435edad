// Stand-in for the outside runtime's message builders: a query and its related items, turned
// into a request for the query service.
using Microsoft.Commerce.Contracts;
using Microsoft.Commerce.Contracts.Messages;

namespace Microsoft.Commerce.Common.MessageBuilders
{
    public abstract class CommerceBaseBuilder
    {
        public abstract CommerceRequest ToRequest();
    }

    public class CommerceQuery<T> : CommerceBaseBuilder where T : CommerceEntity
    {
        readonly CommerceQueryOperation operation;

        public CommerceQuery(string modelName)
        {
            this.operation = new CommerceQueryOperation(null, modelName);
        }

        public T Model
        {
            get { return (T)this.operation.Model; }
        }

        public CommerceSearchCriteria SearchCriteria
        {
            get { return this.operation.SearchCriteria; }
        }

        public System.Collections.Generic.List<CommerceQueryOperation> RelatedOperations
        {
            get { return this.operation.RelatedOperations; }
        }

        public override CommerceRequest ToRequest()
        {
            return new CommerceRequest(this.operation);
        }
    }

    /// <summary>
    /// The entities related to each one that the query finds, by the relationship's name.
    /// </summary>
    public class CommerceQueryRelatedItem<T> : CommerceQueryOperation where T : CommerceEntity
    {
        public CommerceQueryRelatedItem(string relationshipName, string modelName)
            : base(relationshipName, modelName)
        {
        }
    }
}
