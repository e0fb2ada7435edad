using System;
using System.Collections.Generic;
using Microsoft.Commerce.Contracts;

namespace Microsoft.Samples.Commerce.Catalog.CommerceEntities
{
    /// <summary>
    /// Class that implements the CatalogEntity entity.
    /// </summary>
    public class CatalogEntity : BaseCommerceEntityWrapper, ICommerceEntity
    {
        /// <summary>
        /// String that contains the model name that corresponds
        /// to this entity.
        /// </summary>
        public const string ModelNameDefinition = "CatalogEntity";

        /// <summary>
        /// Initializes a new instance of the <see cref="CatalogEntity"/> class.
        /// </summary>
        public CatalogEntity()
        {
            // A wrapper made with this constructor starts with a new entity whose model name is
            // the ModelNameDefinition constant.
            this.CommerceEntity = new CommerceEntity(CatalogEntity.ModelNameDefinition);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CatalogEntity"/> class.
        /// </summary>
        /// <param name="commerceEntity">The base commerce entity.</param>
        public CatalogEntity(CommerceEntity commerceEntity)
        {
            // The given entity is kept as is, not copied, so property changes made through this
            // wrapper are made on that entity.
            this.CommerceEntity = commerceEntity;
        }

        /// <summary>
        /// Gets or sets name of the model.
        /// </summary>
        /// <value>The name of the model.</value>
        public string ModelName
        {
            // ModelName is read from and written to the wrapped entity, not stored in the wrapper.
            get { return this.CommerceEntity.ModelName; }
            set { this.CommerceEntity.ModelName = value; }
        }

        /// <summary>
        /// Gets or sets the properties.
        /// </summary>
        /// <value>The properties.</value>
        public CommercePropertyCollection Properties
        {
            // Setting Properties replaces the whole property collection of the wrapped entity.
            get { return this.CommerceEntity.Properties; }
            set { this.CommerceEntity.Properties = value; }
        }

        /// <summary>
        /// Indicates the unique id of the catalog entity.
        /// </summary>
        /// <value>The catalog entity id.</value>
        public string Id
        {
            // The as cast returns null when the property is missing or is not a string.
            get { return this.CommerceEntity.GetPropertyValue(PropertyName.Id) as string; }
            set { this.CommerceEntity.SetPropertyValue(PropertyName.Id, value); }
        }

        /// <summary>
        /// Indicates the unique id of the parent catalog entity.
        /// </summary>
        /// <value>The Catalog Entity's parent id.</value>
        public string ParentId
        {
            get { return this.CommerceEntity.GetPropertyValue(PropertyName.ParentId) as string; }
            set { this.CommerceEntity.SetPropertyValue(PropertyName.ParentId, value); }
        }

        /// <summary>
        /// Gets or sets the date that this product was created.
        /// </summary>
        /// <value>The date created.</value>
        public DateTime? DateCreated
        {
            // The as cast to DateTime? returns null when the stored value is not a DateTime.
            get { return this.CommerceEntity.GetPropertyValue(PropertyName.DateCreated) as DateTime?; }
            set { this.CommerceEntity.SetPropertyValue(PropertyName.DateCreated, value); }
        }

        /// <summary>
        /// Gets or sets the date that this product was last modified.
        /// </summary>
        /// <value>The date modified.</value>
        public DateTime? DateModified
        {
            get { return this.CommerceEntity.GetPropertyValue(PropertyName.DateModified) as DateTime?; }
            set { this.CommerceEntity.SetPropertyValue(PropertyName.DateModified, value); }
        }

        /// <summary>
        /// Indicates the user by which the catalog entity was last modified.
        /// </summary>
        /// <value>The Catalog Entity's modified by.</value>
        public string ModifiedBy
        {
            get { return this.CommerceEntity.GetPropertyValue(PropertyName.ModifiedBy) as string; }
            set { this.CommerceEntity.SetPropertyValue(PropertyName.ModifiedBy, value); }
        }

        /// <summary>
        /// Indicates the catalog entity type.
        /// </summary>
        /// <value>The Catalog Entity Type.</value>
        public Int32? CatalogEntityType
        {
            // Unlike the as casts, this unboxing cast throws InvalidCastException when the stored
            // value is not an Int32, and returns null only when the value is null.
            get { return (Int32?)this.CommerceEntity.GetPropertyValue(PropertyName.CatalogEntityType); }
            set { this.CommerceEntity.SetPropertyValue(PropertyName.CatalogEntityType, value); }
        }

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        /// <value>The display name.</value>
        public string DisplayName
        {
            get { return this.CommerceEntity.GetPropertyValue(PropertyName.DisplayName) as string; }
            set { this.CommerceEntity.SetPropertyValue(PropertyName.DisplayName, value); }
        }

        /// <summary>
        /// Gets or sets unique id of the catalog this entity belongs to.
        /// </summary>
        /// <value>Catalog Id.</value>
        public string CatalogId
        {
            get { return this.CommerceEntity.GetPropertyValue(PropertyName.CatalogId) as string; }
            set { this.CommerceEntity.SetPropertyValue(PropertyName.CatalogId, value); }
        }

        /// <summary>
        /// Gets or sets the list price of the product.
        /// </summary>
        /// <value>List Price.</value>
        public Decimal? ListPrice
        {
            // The unboxing cast throws when the stored value is not a boxed Decimal, for example a
            // double.
            get { return (Decimal?)this.CommerceEntity.GetPropertyValue(PropertyName.ListPrice); }
            set { this.CommerceEntity.SetPropertyValue(PropertyName.ListPrice, value); }
        }

        /// <summary>
        /// Gets or sets Model Name of the entity.
        /// </summary>
        /// <value>System name corresponding to the Model of the entity.</value>
        public string DefinitionName
        {
            get { return this.CommerceEntity.GetPropertyValue(PropertyName.DefinitionName) as string; }
            set { this.CommerceEntity.SetPropertyValue(PropertyName.DefinitionName, value); }
        }

        /// <summary>
        /// Converts the current object to CommerceEntity.
        /// </summary>
        /// <returns></returns>
        public CommerceEntity ToCommerceEntity()
        {
            // Returns the same wrapped entity, so changes made later through this wrapper also
            // show on the returned entity.
            return this.CommerceEntity;
        }
        #region Embedded Types
        /// <summary>
        /// Model property names defined in Catalog Domain model.
        /// </summary>
        public class PropertyName
        {
            /// <summary>
            /// String that contains the information for
            /// the DateCreated property.
            /// </summary>
            public const string DateCreated = "DateCreated";
            /// <summary>
            /// String that contains the information for the DateModified
            /// property.
            /// </summary>
            public const string DateModified = "DateModified";
            /// <summary>
            /// String that contains the information for the Id
            /// property.
            /// </summary>
            public const string Id = "Id";
            /// <summary>
            /// String that contains the information for the ModifiedBy
            /// property.
            /// </summary>
            public const string ModifiedBy = "ModifiedBy";
            /// <summary>
            /// String that contains the information for the ParentId
            /// property.
            /// </summary>
            public const string ParentId = "ParentId";
            /// <summary>
            /// String that contains the information for the CatalogEntityType
            /// property.
            /// </summary>
            public const string CatalogEntityType = "CatalogEntityType";
            /// <summary>
            /// String that contains the information for the DefinitionName
            /// property.
            /// </summary>
            public const string DefinitionName = "DefinitionName";
            /// <summary>
            /// String that contains the information for the DisplayName
            /// property.
            /// </summary>
            public const string DisplayName = "DisplayName";
            /// <summary>
            /// String that contains the information for the ListPrice
            /// property.
            /// </summary>
            public const string ListPrice = "ListPrice";
            /// <summary>
            /// String that contains the information for the CatalogId
            /// property.
            /// </summary>
            public const string CatalogId = "CatalogId";
            /// <summary>
            /// String that contains the information for the Sequence
            /// property.
            /// </summary>
            public const string Sequence = "Sequence";
        }
        #endregion
    }
}
