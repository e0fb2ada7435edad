// Stand-in for the outside commerce runtime: only the application's context, with its catalog
// system read from the file that the CatalogFile setting names.
using System;
using System.Configuration;
using System.IO;
using Microsoft.CommerceServer.Catalog;

namespace Microsoft.CommerceServer.Runtime
{
    /// <summary>
    /// The application's commerce context, built once from the CatalogFile setting, a path relative
    /// to the application's folder.
    /// </summary>
    public class CommerceContext
    {
        static readonly Lazy<CommerceContext> current = new Lazy<CommerceContext>(() => new CommerceContext());

        CommerceContext()
        {
            string catalogFile = ConfigurationManager.AppSettings["CatalogFile"];
            if (catalogFile == null)
            {
                throw new ConfigurationErrorsException("The appSettings key CatalogFile is not set.");
            }

            this.CatalogSystem = new CatalogContext(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, catalogFile));
        }

        public static CommerceContext Current
        {
            get { return current.Value; }
        }

        public CatalogContext CatalogSystem { get; private set; }
    }
}
