// Stand-in for the maker's ASDK category business service: in-memory, over the stand-in's store.
namespace Renlaza.ASDK.Business
{
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASDK.Entities;
    using Renlaza.ASDK.Interfaces;
    using Renlaza.ASMS.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// The categories of the services in the store's CategoryInfo list (a tree by ParentId) and
    /// the item types each one is enabled for (CategoryTypeInfo, with the model it uses).
    /// </summary>
    public class CategoryBusiness : ICategory
    {
        /// <summary>
        /// The category (a copy), or null.
        /// </summary>
        public CategoryInfo GetObject(int id)
        {
            var category = Store.Find<CategoryInfo>(id);
            return category == null ? null : Described(category);
        }

        /// <summary>
        /// All the categories of the service, whatever their types, by hierarchy. The second
        /// argument (always false in the callers, its meaning not known) is not read.
        /// </summary>
        public List<CategoryInfo> ListAllbyService(int id, bool p1)
        {
            return Store.Table<CategoryInfo>().Where(x => x.ServiceId == id).Select(Described)
                .OrderBy(x => x.Hierarchy).ThenBy(x => x.Name).ToList();
        }

        /// <summary>
        /// The categories of the service enabled for the item type, with the categories above
        /// them (so that the tree can be walked from its roots).
        /// </summary>
        public List<CategoryInfo> ListbyServiceandRegistry(int serviceId, RenlazaType itemType)
        {
            return ListbyServiceandTypes(serviceId, new[] { itemType });
        }

        /// <summary>
        /// The categories of the service enabled for one of the item types, with the categories
        /// above them.
        /// </summary>
        public List<CategoryInfo> ListbyServiceandTypes(int p0, RenlazaType[] listTypes)
        {
            var categories = Store.Table<CategoryInfo>().Where(x => x.ServiceId == p0).ToList();
            var enabled = new HashSet<int>(Store.Table<CategoryTypeInfo>()
                .Where(x => x.CategoryId.HasValue && x.Type.HasValue && listTypes != null && listTypes.Any(t => AsdkQuery.SameKind(t, x.Type.Value)))
                .Select(x => x.CategoryId.Value));
            var result = new HashSet<int>();
            foreach (var category in categories.Where(x => enabled.Contains(x.Id)))
            {
                var current = category;
                while (current != null && result.Add(current.Id))
                {
                    current = current.ParentId.HasValue ? categories.FirstOrDefault(x => x.Id == current.ParentId) : null;
                }
            }

            return categories.Where(x => result.Contains(x.Id)).Select(Described).OrderBy(x => x.Hierarchy).ThenBy(x => x.Name).ToList();
        }

        /// <summary>
        /// The direct children of the category among the service's categories for the item type.
        /// </summary>
        public List<CategoryInfo> ListChildrenbyServiceandRegistry(int p0, int serviceId, RenlazaType pROBLEM)
        {
            return ListbyServiceandRegistry(serviceId, pROBLEM).Where(x => x.ParentId == p0).ToList();
        }

        /// <summary>
        /// The item types the category is enabled for, with the model each uses.
        /// </summary>
        public List<CategoryTypeInfo> ListTypes(int value)
        {
            return Store.Table<CategoryTypeInfo>().Where(x => x.CategoryId == value)
                .Select(x => new CategoryTypeInfo { CategoryId = x.CategoryId, ModelId = x.ModelId, Type = x.Type }).ToList();
        }

        /// <summary>
        /// A copy of the category with its hierarchy (the names from the root, separated by "/")
        /// when it has none.
        /// </summary>
        private static CategoryInfo Described(CategoryInfo category)
        {
            var copy = AsdkQuery.Copy(category);
            if (string.IsNullOrEmpty(copy.Hierarchy))
            {
                var names = new List<string>();
                var seen = new HashSet<int>();
                for (var current = category; current != null && seen.Add(current.Id); current = Store.Find<CategoryInfo>(current.ParentId))
                {
                    names.Insert(0, current.Name);
                }

                copy.Hierarchy = string.Join("/", names);
            }

            return copy;
        }
    }
}
