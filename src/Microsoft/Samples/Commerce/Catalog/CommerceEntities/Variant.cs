using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization.Json;
using Microsoft.Commerce.Contracts;

namespace Microsoft.Samples.Commerce.Catalog.CommerceEntities
{
    /// <summary>
    /// Class that implements the variant entity.
    /// </summary>
    public class Variant : CatalogEntity
    {
        /// <summary>
        /// String that contains the model name that corresponds
        /// to this entity. This string corresponds to the ModelName
        /// property from the CommerceEntity class.
        /// </summary>
        public const string ModelNameDefinition = "Variant";

        /// <summary>
        /// Initializes a new instance of the <see cref="Variant"/> class.
        /// </summary>
        public Variant()
        {
            // Creates the CommerceEntity instance base on the ModelNameDefinition
            CommerceEntity = new CommerceEntity(Variant.ModelNameDefinition);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Variant"/> class.
        /// For example: Frame Pump L, Red.
        /// </summary>
        /// <param name="commerceEntity">The base commerce entity.</param>
        public Variant(CommerceEntity commerceEntity)
            : base(commerceEntity)
        {
            // Set the base.
            this.CommerceEntity = commerceEntity;
        }

        /// <summary>
        /// Gets or sets the product id.
        /// </summary>
        /// <value>The product id.</value>
        public string ProductId
        {
            // Derived entities such as this one use Variant.PropertyName, which hides the base
            // class and adds the variant property names to it.
            get { return this.CommerceEntity.GetPropertyValue(PropertyName.ProductId) as string; }
            set { this.CommerceEntity.SetPropertyValue(PropertyName.ProductId, value); }
        }

        /// <summary>
        /// Reads and writes the property stored under the name "ProductColor", the same name used
        /// to sort variants.
        /// </summary>
        public string Color
        {
            get { return this.CommerceEntity.GetPropertyValue(PropertyName.Color) as string; }
            set { this.CommerceEntity.SetPropertyValue(PropertyName.Color, value); }
        }

        /// <summary>
        /// Gets or sets the inventory items.
        /// </summary>
        /// <value>The inventory items.</value>
        public CommerceRelationshipList InventoryItems
        {
            // InventoryItems is a relationship list, so it comes back null when the relationship
            // was not returned with the entity.
            get { return this.CommerceEntity.GetPropertyValue(RelationshipName.InventoryItems) as CommerceRelationshipList; }
            set { this.CommerceEntity.SetPropertyValue(RelationshipName.InventoryItems, value); }
        }

        /// <summary>
        /// Gets or sets the inventory condition.
        /// </summary>
        /// <value>The inventory condition.</value>
        public Int32? InventoryCondition
        {
            // The unboxing cast throws when the stored value is not an Int32, and returns null
            // when it is null.
            get { return (Int32?)this.CommerceEntity.GetPropertyValue(PropertyName.InventoryCondition); }
            set { this.CommerceEntity.SetPropertyValue(PropertyName.InventoryCondition, value); }
        }
        /// <summary>
        /// Conversion operator to convert <see cref="CommerceEntity"/> into 
        /// <see cref="Variant"/> entity implicitly.
        /// </summary>
        /// <param name="commerceEntity">The base commerce entity.</param>
        /// <returns>An instance of the <see cref="Variant"/> class.</returns>
        public static implicit operator Variant(CommerceEntity commerceEntity)
        {
            // The model name is checked only in debug builds; release builds wrap an entity of any
            // model.
            Debug.Assert(ModelNameDefinition.Equals(commerceEntity.ModelName), "Unexpected model name");
            // The conversion wraps the same entity and does not copy it.
            return new Variant(commerceEntity);
        }

        #region Embedded Types
        /// <summary>
        /// Model property names defined in the Catalog Domain model.
        /// </summary>
        public new class PropertyName : CatalogEntity.PropertyName
        {
            /// <summary>
            /// String that contains the information for
            /// the InventoryCondition property 
            /// </summary>
            public const string InventoryCondition = "InventoryCondition";
            /// <summary>
            /// String that contains the information for
            /// the ProductId property
            /// </summary>
            public const string ProductId = "ProductId";
            /// <summary>
            /// String that contains the information for
            /// the Color property
            /// </summary>
            public const string Color = "ProductColor";
        }

        /// <summary>
        /// Relationship names defined in the Catalog Domain model.
        /// </summary>
        public class RelationshipName
        {
            /// <summary>
            /// String that contains the information for the InventoryItems
            /// relationship.
            /// </summary>
            public const string InventoryItems = "InventoryItems";
        }
        #endregion
    }
}
