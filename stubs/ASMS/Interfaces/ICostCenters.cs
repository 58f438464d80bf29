// Stand-in for the maker's Renlaza.ASMS.Interfaces.ICostCenters: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface ICostCenters
    {
        List<Renlaza.ASMS.Entities.CostCenterInfo> ListbyProject(int id, Renlaza.Common.Entities.CostCenterType costCenterType);
    }
}
