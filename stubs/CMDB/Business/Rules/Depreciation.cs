// Stand-in for the maker's Renlaza.CMDB.Business.Rules.Depreciation: the members the project calls.
namespace Renlaza.CMDB.Business.Rules
{
    using System;
    using System.Collections.Generic;

    public partial class Depreciation
    {
        public List<Renlaza.CMDB.Entities.DepreciationInfo> ListAnnual(Renlaza.CMDB.Entities.CIInfo ci)
        {
            throw new NotImplementedException();
        }

        public List<Renlaza.CMDB.Entities.DepreciationInfo> ListMonthly(Renlaza.CMDB.Entities.CIInfo ci)
        {
            throw new NotImplementedException();
        }
    }
}
