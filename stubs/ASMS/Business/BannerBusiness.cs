// Stand-in for the maker's ASMS banner business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Stubs;

    /// <summary>
    /// Banners over the store's BannerInfo list.
    /// </summary>
    public class BannerBusiness : IBanner
    {
        /// <summary>
        /// The banners of the project, active or not.
        /// </summary>
        public List<BannerInfo> ListbyProject(int id)
        {
            return Store.Table<BannerInfo>().Where(x => x.ProjectId == id).ToList();
        }
    }
}
