// Stand-in for the outside catalog runtime: the catalogs of one XML file, with only the members
// that the pages call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.CommerceServer.Catalog
{
    /// <summary>
    /// The catalogs of the file, each an element whose attributes are its properties.
    /// </summary>
    public class CatalogContext
    {
        readonly XElement catalogs;

        internal CatalogContext(string catalogFile)
        {
            this.catalogs = XElement.Load(catalogFile);
        }

        /// <summary>
        /// The catalogs in the given culture, in the file's order.
        /// </summary>
        internal IEnumerable<XElement> Catalogs(string culture)
        {
            return this.catalogs.Elements("Catalog").Where(c => (string)c.Attribute("Culture") == culture);
        }

        public ProductCatalog GetCatalog(string catalogName, string language)
        {
            return new ProductCatalog(Find(this.Catalogs(language), catalogName, "catalog in culture " + language));
        }

        /// <summary>
        /// The item with the given Id; throws when there is none.
        /// </summary>
        internal static XElement Find(IEnumerable<XElement> items, string id, string what)
        {
            XElement item = items.FirstOrDefault(i => (string)i.Attribute("Id") == id);
            if (item == null)
            {
                throw new ArgumentException(string.Format("There is no {0} named '{1}'.", what, id));
            }

            return item;
        }
    }

    public class ProductCatalog
    {
        readonly XElement catalog;

        internal ProductCatalog(XElement catalog)
        {
            this.catalog = catalog;
        }

        public string Name
        {
            get { return (string)this.catalog.Attribute("Id"); }
        }

        public string IdentifyingProductProperty
        {
            get { return (string)this.catalog.Attribute("IdentifyingProductProperty"); }
        }

        /// <summary>
        /// The one category directly under the catalog.
        /// </summary>
        public Category GetRootCategory()
        {
            return new Category(this.catalog.Elements("Category").Single());
        }

        public Category GetCategory(string categoryName)
        {
            return new Category(CatalogContext.Find(this.catalog.Descendants("Category"), categoryName, "category in " + this.Name));
        }
    }

    public class Category
    {
        readonly XElement category;

        internal Category(XElement category)
        {
            this.category = category;
        }

        public CategoryCollection ChildCategories
        {
            get { return new CategoryCollection(new CatalogItemsDataSet(this.category.Elements("Category"))); }
        }

        public ProductCollection ChildProducts
        {
            get { return new ProductCollection(this.category.Elements("Product").Select(p => new Product(p))); }
        }
    }

    public class CategoryCollection
    {
        internal CategoryCollection(CatalogItemsDataSet dataSet)
        {
            this.DataSet = dataSet;
        }

        public CatalogItemsDataSet DataSet { get; private set; }
    }

    /// <summary>
    /// One row a catalog item, holding its name only: the display name is not returned.
    /// </summary>
    public class CatalogItemsDataSet
    {
        internal CatalogItemsDataSet(IEnumerable<XElement> items)
        {
            this.CatalogItems = items.Select(i => new CatalogItem((string)i.Attribute("Id"))).ToList();
        }

        public List<CatalogItem> CatalogItems { get; private set; }

        public class CatalogItem
        {
            internal CatalogItem(string categoryName)
            {
                this.CategoryName = categoryName;
            }

            public string CategoryName { get; private set; }
        }
    }

    public class ProductCollection : List<Product>
    {
        internal ProductCollection(IEnumerable<Product> products)
            : base(products)
        {
        }
    }

    public class Product
    {
        readonly XElement product;

        internal Product(XElement product)
        {
            this.product = product;
        }

        public string DisplayName
        {
            get { return (string)this.product.Attribute("DisplayName"); }
        }
    }
}
