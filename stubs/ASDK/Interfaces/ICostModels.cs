// Stand-in for the maker's Renlaza.ASDK.Interfaces.ICostModels: the members the project calls.
namespace Renlaza.ASDK.Interfaces
{
    using System.Collections.Generic;

    public partial interface ICostModels
    {
        List<Renlaza.ASDK.Entities.CostModelInfo> ListbyProject(int id, Renlaza.Common.Entities.CostModelType costModelType);
    }
}
