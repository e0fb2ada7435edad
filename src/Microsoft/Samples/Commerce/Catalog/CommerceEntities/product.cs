namespace Microsoft.Samples.Commerce.Catalog.CommerceEntities
{
    using System;
    using Microsoft.Commerce.Contracts;
    using Microsoft.Commerce.Common;

    /// <summary>
    /// Typed wrapper over a CommerceEntity whose model name is "Product". It adds inventory, image,
    /// variant and pricing fields to the hierarchical catalog entity.
    /// </summary>
    public class Product : HierarchicalCatalogEntity
    {
        public const string ModelNameDefinition = "Product";

        ///  <summary>
        /// Default constructor.
        /// </summary>
        public Product()
        {
            CommerceEntity = new CommerceEntity(ModelNameDefinition);
        }

        /// <summary>
        /// Constructor that accepts a commerceEntitiy.
        /// </summary>
        public Product(CommerceEntity commerceEntity)
            : base(commerceEntity)
        {
            this.CommerceEntity = commerceEntity;
        }

        /**    Typed property definitions. **/

        #region Product specific properties

        /// A list of supported inventory conditions: New, Used, or
        ///  Refurbished.
        public int? InventoryCondition
        {
            set { CommerceEntity.SetPropertyValue("InventoryCondition", value); }
            // A direct cast to a nullable int: an absent value reads as null, and a value of
            // another type throws.
            get { return (int?)CommerceEntity.GetPropertyValue("InventoryCondition"); }
        }
        /// Filename of product image.
        public string ImageFileName
        {
            // The property is stored under the name "Image_FileName", which differs from the C#
            // property name. Use PropertyName.ImageFileName so the two stay in step.
            set { CommerceEntity.SetPropertyValue("Image_FileName", value); }
            get { return (String)CommerceEntity.GetPropertyValue("Image_FileName"); }
        }

        /// List of variants associated with this product. Variants are
        ///  different SKUs for the same base product that may exhibit differed
        ///  product attributes (for example, a pair of shoes with the same
        ///  design but different colors).
        public CommerceRelationshipList Variants
        {
            set { CommerceEntity.SetPropertyValue("Variants", value); }
            get { return CommerceEntity.GetPropertyValue("Variants") as CommerceRelationshipList; }
        }

        /// The pricing category of the current entity.
        public CommerceRelationship PricingCategory
        {
            set { CommerceEntity.SetPropertyValue("PricingCategory", value); }
            get { return CommerceEntity.GetPropertyValue("PricingCategory") as CommerceRelationship; }
        }

        /// List of inventory items.
        public CommerceRelationshipList InventoryItems
        {
            set { CommerceEntity.SetPropertyValue("InventoryItems", value); }
            get { return CommerceEntity.GetPropertyValue("InventoryItems") as CommerceRelationshipList; }
        }
        #endregion
        #region Implicit Conversion.        
        /// <summary>
        /// As with Category, the model name is only asserted in debug builds, and a release build
        /// will wrap any entity.
        /// </summary>
        public static implicit operator Product(CommerceEntity commerceEntity)
        {
            System.Diagnostics.Debug.Assert(ModelNameDefinition.Equals(commerceEntity.ModelName), "Unexpected model name");

            return new Product(commerceEntity);
        }

        #endregion

        #region PropertyName
        public class PropertyName : HierarchicalCatalogEntity.PropertyName
        {
            public const string InventoryCondition = "InventoryCondition";
            /// <summary>
            /// This constant must match the key that ImageFileName reads and writes.
            /// </summary>
            public const string ImageFileName = "Image_FileName";
        }
        #endregion

        #region RelationshipName
        public class RelationshipName : HierarchicalCatalogEntity.RelationshipName
        {
            public const string InventoryItems = "InventoryItems";
            public const string PricingCategory = "PricingCategory";
            public const string Variants = "Variants";

        }
        #endregion
    }
}
