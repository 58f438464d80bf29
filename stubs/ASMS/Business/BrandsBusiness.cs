// Stand-in for the maker's ASMS brands business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Stubs;

    /// <summary>
    /// Brands over the store's BrandInfo list and their consoles' look (BrandConsoleEntry).
    /// </summary>
    public class BrandsBusiness : IBrands
    {
        /// <summary>
        /// The look of the brand for that console, or null when it has none.
        /// </summary>
        public BrandConsoleInfo GetConsole(int id, RenlazaConsoleType _Console)
        {
            return Store.Table<BrandConsoleEntry>().FirstOrDefault(x => x.BrandId == id && x.Console == _Console);
        }

        /// <summary>
        /// Every brand.
        /// </summary>
        public List<BrandInfo> List()
        {
            return Store.Table<BrandInfo>().ToList();
        }
    }
}
