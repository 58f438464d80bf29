/*
 * Turns item type enums and paging info into the comma-separated type list and ordinal sort clause
 * that ItemUsdkDA passes on, then returns the data layer's result unchanged. The data-access
 * object is created once per instance in the constructor. Only the OrderBy and Direction of
 * PageInfo are used; no page size or offset is applied here.
 */
using Renlaza.ASDK.Entities;
using Renlaza.ASMS.Entities;
using System.Collections.Generic;

namespace Renlaza.Application.Services.BRAux
{
    public class ItemUsdkBR : IItemUsdkBR
    {
        private readonly ItemUsdkDA _data;
        public ItemUsdkBR()
        {
            _data = new ItemUsdkDA();
        }

        public List<ItemInfo> SearchItem(string text, int userId, RenlazaType[] types, PageInfo pageinfo, RepositoryType repository = RepositoryType.USDKDB)
        {
            int[] sTypes = null;
            // Each enum is cast to its integer value, so types with underlying values 3 and 7 join
            // to "3,7". An empty array gives an empty string.
            sTypes = new int[types.Length];
            int f = 0;
            foreach (var item in types)
            {
                sTypes[f] = (int)item;
                f = f + 1;
            }
            var mtypes = string.Join(",", sTypes);
            string order = "";
            // "OpenedDate" sorts by the first result column and any other value, null included, by
            // the second. For example, OpenedDate with Desc gives "1 DESC".
            switch (pageinfo.OrderBy)
            {
                case "OpenedDate":
                    order = pageinfo.Direction == SortDirectionCode.Asc ? "1 ASC" : "1 DESC";
                    break;
                default:
                    order = pageinfo.Direction == SortDirectionCode.Asc ? "2 ASC" : "2 DESC";
                    break;
            }
            return _data.SearchItem(text, userId, mtypes, order, (int)repository);
        }

        /// <summary>
        /// This uses the same type and order conversion as SearchItem but sends no search text.
        /// </summary>
        public List<ItemInfo> ListByClient(int userId, RenlazaType[] types, PageInfo pageinfo, RepositoryType repository = RepositoryType.USDKDB)
        {
            int[] sTypes = null;
            sTypes = new int[types.Length];
            int f = 0;
            foreach (var item in types)
            {
                sTypes[f] = (int)item;
                f = f + 1;
            }
            var mtypes = string.Join(",", sTypes);

            string order = "";
            switch (pageinfo.OrderBy)
            {
                case "OpenedDate":
                    order = pageinfo.Direction == SortDirectionCode.Asc ? "1 ASC" : "1 DESC";
                    break;
                default:
                    order = pageinfo.Direction == SortDirectionCode.Asc ? "2 ASC" : "2 DESC";
                    break;
            }
            return _data.ListByClient(userId, mtypes, order, (int)repository);
        }

        public ItemInfo GetObject(int Id)
        {
            return _data.GetObject(Id);
        }
    }
}
