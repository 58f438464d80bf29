// Stand-in for the maker's ASMS cost centers business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Common.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// Cost centres over the store's CostCenterInfo list and their use by projects
    /// (CostCenterProjectLink).
    /// </summary>
    public class CostCentersBusiness : ICostCenters
    {
        /// <summary>
        /// The cost centres the project uses as that type.
        /// </summary>
        public List<CostCenterInfo> ListbyProject(int id, CostCenterType costCenterType)
        {
            var used = new HashSet<int>(Store.Table<CostCenterProjectLink>()
                .Where(x => x.ProjectId == id && x.Type == costCenterType).Select(x => x.CostCenterId));
            return Store.Table<CostCenterInfo>().Where(x => used.Contains(x.Id)).OrderBy(x => x.Code).ToList();
        }
    }
}
