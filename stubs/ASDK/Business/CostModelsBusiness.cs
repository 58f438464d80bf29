// Stand-in for the maker's ASDK cost models business service: in-memory, over the stand-in's store.
namespace Renlaza.ASDK.Business
{
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASDK.Entities;
    using Renlaza.ASDK.Interfaces;
    using Renlaza.Common.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// The cost models (the store's CostModelInfo list).
    /// </summary>
    public class CostModelsBusiness : ICostModels
    {
        /// <summary>
        /// The project's cost models of that type (a model with no project holds for every project).
        /// </summary>
        public List<CostModelInfo> ListbyProject(int id, CostModelType costModelType)
        {
            return Store.Table<CostModelInfo>().Where(x => (x.ProjectId == null || x.ProjectId == id) && (x.Type == null || x.Type == costModelType)).ToList();
        }
    }
}
