using Microsoft.Commerce.Contracts;

namespace Microsoft.Samples.Commerce.Catalog.CommerceEntities
{
    /// <summary>
    /// Wrapper class for the External Commerce Entity.
    /// </summary>
    public class BaseCommerceEntityWrapper
    {
        /// <summary>
        /// Gets or sets the CommerceEntity object.
        /// </summary>
        /// <value>The CommerceEntity object.</value>
        public CommerceEntity CommerceEntity { get; set; }
    }
}
