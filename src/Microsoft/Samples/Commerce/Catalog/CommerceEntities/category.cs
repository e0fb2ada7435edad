/*
 * Wraps a CommerceEntity of model Category in a typed class, where each property reads or writes a
 * named property of the wrapped entity. The nested PropertyName and RelationshipName classes
 * extend the base classes' name constants with Category's own. An implicit conversion lets a query
 * result entity be assigned straight to a Category.
 */
namespace Microsoft.Samples.Commerce.Catalog.CommerceEntities
{
    using System;
    using Microsoft.Commerce.Contracts;
    using Microsoft.Commerce.Common;

    public class Category : HierarchicalCatalogEntity
    {
        public const string ModelNameDefinition = "Category";

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Category()
        {
            // The base default constructor has already created a HierarchicalCatalogEntity-model
            // entity, and this replaces it so the model name is Category.
            CommerceEntity = new CommerceEntity(ModelNameDefinition);
        }

        /// <summary>
        /// Constructor that accepts a commerceEntity.
        /// </summary>
        public Category(CommerceEntity commerceEntity)
            : base(commerceEntity)
        {
            // The entity is assigned here as well as passed to the base, so every accessor below
            // works on the caller's entity.
            this.CommerceEntity = commerceEntity;
        }

        #region Category specific properties

        /// Indicates whether the category can be searched.
        public bool? IsSearchable
        {
            set { CommerceEntity.SetPropertyValue("IsSearchable", value); }
            // Unboxing to bool? gives null for a null value and throws InvalidCastException if a
            // non-bool value is stored.
            get { return (bool?)CommerceEntity.GetPropertyValue("IsSearchable"); }
        }

        /// List of child categories.
        public CommerceRelationshipList ChildCategories
        {
            set { CommerceEntity.SetPropertyValue("ChildCategories", value); }
            // The as cast returns null rather than throwing when the stored value is not a
            // relationship list.
            get { return CommerceEntity.GetPropertyValue("ChildCategories") as CommerceRelationshipList; }
        }

        /// The category hierarchy.
        public CommerceRelationshipList CategoryHierarchy
        {
            set { CommerceEntity.SetPropertyValue("CategoryHierarchy", value); }
            get { return CommerceEntity.GetPropertyValue("CategoryHierarchy") as CommerceRelationshipList; }
        }

        /// List of child products.
        public CommerceRelationshipList ChildProducts
        {
            set { CommerceEntity.SetPropertyValue("ChildProducts", value); }
            get { return CommerceEntity.GetPropertyValue("ChildProducts") as CommerceRelationshipList; }
        }
        #endregion

        #region Implicit Conversion.
        public static implicit operator Category(CommerceEntity commerceEntity)
        {
            // The model-name check runs only in debug builds, so release builds wrap an entity of
            // any model.
            System.Diagnostics.Debug.Assert(ModelNameDefinition.Equals(commerceEntity.ModelName), "Unexpected model name");

            return new Category(commerceEntity);
        }
        #endregion

        #region PropertyName
        public class PropertyName : HierarchicalCatalogEntity.PropertyName
        {
            public const string IsSearchable = "IsSearchable";
        }
        #endregion

        #region RelationshipName
        public class RelationshipName : HierarchicalCatalogEntity.RelationshipName
        {
            public const string ChildCategories = "ChildCategories";
            public const string ChildProducts = "ChildProducts";
            public const string CategoryHierarchy = "CategoryHierarchy";
        }
        #endregion
    }
}
