// Stand-in for the maker's ASMS catalogs business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Common.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// Catalogs (CatalogDefinition) and their values over the store's CatalogValuesInfo list.
    /// </summary>
    public class CatalogsBusiness : ICatalogs
    {
        /// <summary>
        /// The values of the catalog with that name (CITY, CHARGES, IMPACT..., ignoring case), in
        /// their order; none when there is no such catalog.
        /// </summary>
        public List<CatalogValuesInfo> List(string database)
        {
            var catalog = Store.Table<CatalogDefinition>()
                .FirstOrDefault(x => string.Equals(x.Name, database, StringComparison.OrdinalIgnoreCase));
            return catalog == null ? new List<CatalogValuesInfo>() : ListValues(catalog.Id);
        }

        /// <summary>
        /// The values of the catalog with that Id, in their order.
        /// </summary>
        public List<CatalogValuesInfo> ListValues(int catalogId)
        {
            return Store.Table<CatalogValuesInfo>().Where(x => x.CatalogId == catalogId)
                .OrderBy(x => x.Order).ThenBy(x => x.Value).ToList();
        }
    }
}
