namespace Microsoft.Samples.Commerce.Catalog.CommerceEntities
{
    using System;
    using Microsoft.Commerce.Contracts;
    using Microsoft.Commerce.Common;

    /// <summary>
    /// Base wrapper for catalog entities that sit in a category hierarchy. The relationship getters
    /// use "as", so a missing value or one of another type reads as null instead of throwing.
    /// </summary>
    public class HierarchicalCatalogEntity : CatalogEntity
    {
        public const string ModelNameDefinition = "HierarchicalCatalogEntity";

        ///  <summary>
        /// Default constructor.
        /// </summary>
        public HierarchicalCatalogEntity()
        {
            // The default constructor builds a new entity with this model name. Derived default
            // constructors do not chain to a base that takes an entity, so this runs first and the
            // derived constructor then replaces the entity.
            CommerceEntity = new CommerceEntity(ModelNameDefinition);
        }

        /// <summary>
        /// Constructor that accepts a commerceEntitiy.
        /// </summary>
        public HierarchicalCatalogEntity(CommerceEntity commerceEntity)
            : base(commerceEntity)
        {
        }

        /**    Typed property definitions. **/

        #region HierarchicalCatalogEntity specific properties

        /// String representation of all ancestor categories.
        ///  Use when navigating a catalog hierarchy.
        public CommerceRelationshipList AncestorCategories
        {
            set { CommerceEntity.SetPropertyValue("AncestorCategories", value); }
            get { return CommerceEntity.GetPropertyValue("AncestorCategories") as CommerceRelationshipList; }
        }

        /// The primary parent category specifying where the entity should
        ///  appear in the hierarchy. This is only used for catalogs that
        ///  support multiple hierarchies.
        public CommerceRelationshipList CanonicalCategories
        {
            set { CommerceEntity.SetPropertyValue("CanonicalCategories", value); }
            get { return CommerceEntity.GetPropertyValue("CanonicalCategories") as CommerceRelationshipList; }
        }

        /// Cross sell list.    List of other entities of the same base
        ///  catalog that can be cross-sold (sold with the current entity).
        public CommerceRelationshipList CrossSells
        {
            set { CommerceEntity.SetPropertyValue("CrossSells", value); }
            get { return CommerceEntity.GetPropertyValue("CrossSells") as CommerceRelationshipList; }
        }

        /// Up sell list.    List of other entities of the same base catalog that
        ///  can be up-sold (products upgraded to a higher grade than the
        ///  current entity).
        public CommerceRelationshipList UpSells
        {
            set { CommerceEntity.SetPropertyValue("UpSells", value); }
            get { return CommerceEntity.GetPropertyValue("UpSells") as CommerceRelationshipList; }
        }

        /// Gets the Discount definitions.
        public CommerceRelationshipList DiscountDefinitions
        {
            set { CommerceEntity.SetPropertyValue("DiscountDefinitions", value); }
            get { return CommerceEntity.GetPropertyValue("DiscountDefinitions") as CommerceRelationshipList; }
        }

        /// A list of parent categories above the entity. Used when navigating
        ///  a catalog hierarchy.
        public CommerceRelationshipList ParentCategories
        {
            set { CommerceEntity.SetPropertyValue("ParentCategories", value); }
            get { return CommerceEntity.GetPropertyValue("ParentCategories") as CommerceRelationshipList; }
        }

        /// List of related categories. These categories are shown on the site
        ///  with the current entity.
        public CommerceRelationshipList RelatedCategories
        {
            set { CommerceEntity.SetPropertyValue("RelatedCategories", value); }
            get { return CommerceEntity.GetPropertyValue("RelatedCategories") as CommerceRelationshipList; }
        }

        /// List of related products. These products are shown on the
        ///  site with the current entity.
        public CommerceRelationshipList RelatedProducts
        {
            set { CommerceEntity.SetPropertyValue("RelatedProducts", value); }
            get { return CommerceEntity.GetPropertyValue("RelatedProducts") as CommerceRelationshipList; }
        }

        /// Description that is shown on the site.
        public string Description
        {
            set { CommerceEntity.SetPropertyValue("Description", value); }
            get { return CommerceEntity.GetPropertyValue("Description") as String; }
        }

        /// The primary parent category specifying where the category should
        ///  appear in the hierarchy.
        public CommerceRelationship PrimaryParentCategory
        {
            set { CommerceEntity.SetPropertyValue("PrimaryParentCategory", value); }
            get { return CommerceEntity.GetPropertyValue("PrimaryParentCategory") as CommerceRelationship; }
        }

        /// The parent catalog.
        public CommerceRelationship BaseCatalog
        {
            set { CommerceEntity.SetPropertyValue("BaseCatalog", value); }
            get { return CommerceEntity.GetPropertyValue("BaseCatalog") as CommerceRelationship; }
        }

        /// The catalog that the current instance is defined within.
        public CommerceRelationship Catalog
        {
            set { CommerceEntity.SetPropertyValue("Catalog", value); }
            get { return CommerceEntity.GetPropertyValue("Catalog") as CommerceRelationship; }
        }

        /// Indicates whether the catalog being referenced is a virtual catalog.
        public bool? IsVirtualCatalog
        {
            set { CommerceEntity.SetPropertyValue("IsVirtualCatalog", value); }
            // The direct cast to a nullable boolean throws if the stored value has another type,
            // whereas the relationship getters return null in that case.
            get { return (Boolean?)CommerceEntity.GetPropertyValue("IsVirtualCatalog"); }
        }
        #endregion
        #region PropertyName
        public class PropertyName : CatalogEntity.PropertyName
        {
            public const string Description = "Description";
            public const string IsVirtualCatalog = "IsVirtualCatalog";
 
        }  
        #endregion       

        #region RelationshipName

        /// <summary>
        /// This class has no base class, unlike PropertyName, so it only holds the names declared
        /// here.
        /// </summary>
        public class RelationshipName
        {
            public const string AncestorCategories = "AncestorCategories";
            public const string CanonicalCategories = "CanonicalCategories";
            public const string CrossSells = "CrossSells";
            public const string UpSells = "UpSells";
            public const string DiscountDefinitions = "DiscountDefinitions";
            public const string ParentCategories = "ParentCategories";
            public const string RelatedCategories = "RelatedCategories";
            public const string RelatedProducts = "RelatedProducts";
            public const string BaseCatalog = "BaseCatalog";
            public const string Catalog = "Catalog";
            public const string PrimaryParentCategory = "PrimaryParentCategory";
        }
        #endregion

    }
}
