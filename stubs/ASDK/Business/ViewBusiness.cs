// Stand-in for the maker's ASDK view business service: in-memory, over the stand-in's store.
namespace Renlaza.ASDK.Business
{
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASDK.Entities;
    using Renlaza.ASDK.Interfaces;
    using Renlaza.ASMS.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// The saved item views in the store's ViewInfo list (a where clause over the items, read by
    /// <see cref="ItemsBusiness"/>) and their columns (ViewSelectInfo).
    /// </summary>
    public class ViewBusiness : IView
    {
        /// <summary>
        /// The view (a copy), or null.
        /// </summary>
        public ViewInfo GetObject(int viewId)
        {
            return AsdkQuery.Copy(Store.Find<ViewInfo>(viewId));
        }

        /// <summary>
        /// The views of the project (and those of every project) for the item type, by name.
        /// </summary>
        public List<ViewInfo> ListbyProject(int id, RenlazaType renlazaType)
        {
            return Store.Table<ViewInfo>().Where(x => (x.ProjectId == null || x.ProjectId == id) && AsdkQuery.SameKind(x.Type, renlazaType))
                .OrderBy(x => x.Name).Select(AsdkQuery.Copy).ToList();
        }

        /// <summary>
        /// The columns of the view, in their order.
        /// </summary>
        public List<ViewSelectInfo> ListSelect(int viewId)
        {
            return Store.Table<ViewSelectInfo>().Where(x => x.ViewId == viewId)
                .OrderBy(x => x.Position ?? int.MaxValue).ThenBy(x => x.Id).Select(AsdkQuery.Copy).ToList();
        }
    }
}
