// Stand-in for the maker's ASMS matrix business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Stubs;

    /// <summary>
    /// The priority matrix over the store's PriorityMatrixEntry list.
    /// </summary>
    public class MatrixBusiness : IMatrix
    {
        /// <summary>
        /// The cell for the impact and urgency that holds for the project and item type, the most
        /// specific first (project and type, then project, then type, then general); null when none.
        /// </summary>
        public MatrixInfo GetObject(int impactId, int urgencyId, int projectId, RenlazaType itemType)
        {
            return Store.Table<PriorityMatrixEntry>()
                .Where(x => x.ImpactId == impactId && x.UrgencyId == urgencyId
                    && (x.ProjectId == null || x.ProjectId == projectId) && (x.ItemType == null || x.ItemType == itemType))
                .OrderBy(x => (x.ProjectId == null ? 2 : 0) + (x.ItemType == null ? 1 : 0))
                .FirstOrDefault();
        }
    }
}
