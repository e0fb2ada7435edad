// Stand-in for the outside runtime's entity contracts: an entity is a model name and a collection
// of named property values.
using System.Collections.Generic;

namespace Microsoft.Commerce.Contracts
{
    /// <summary>
    /// What the typed entity wrappers implement.
    /// </summary>
    public interface ICommerceEntity
    {
    }

    public class CommerceEntity
    {
        public CommerceEntity(string modelName)
        {
            this.ModelName = modelName;
            this.Properties = new CommercePropertyCollection();
        }

        public string ModelName { get; set; }

        public CommercePropertyCollection Properties { get; set; }

        public string Id
        {
            get { return this.GetPropertyValue("Id") as string; }
            set { this.SetPropertyValue("Id", value); }
        }

        /// <summary>
        /// The property's value, or null when the entity does not hold it.
        /// </summary>
        public object GetPropertyValue(string name)
        {
            return this.Properties[name];
        }

        public void SetPropertyValue(string name, object value)
        {
            this.Properties[name] = value;
        }
    }

    /// <summary>
    /// Property values by name, in the order they were added. A name added without a value names
    /// a property to return.
    /// </summary>
    public class CommercePropertyCollection : Dictionary<string, object>
    {
        public new object this[string name]
        {
            get
            {
                object value;
                return this.TryGetValue(name, out value) ? value : null;
            }
            set { base[name] = value; }
        }

        public void Add(string name)
        {
            this.Add(name, null);
        }
    }

    /// <summary>
    /// A related entity.
    /// </summary>
    public class CommerceRelationship
    {
        public CommerceRelationship(CommerceEntity target)
        {
            this.Target = target;
        }

        public CommerceEntity Target { get; private set; }
    }

    public class CommerceRelationshipList : List<CommerceRelationship>
    {
        public CommerceRelationshipList(IEnumerable<CommerceRelationship> relationships)
            : base(relationships)
        {
        }
    }
}
