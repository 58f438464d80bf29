// Stand-in for the maker's Renlaza.ASMS.Interfaces.ICatalogs: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface ICatalogs
    {
        List<Renlaza.Common.Entities.CatalogValuesInfo> List(string database);

        List<Renlaza.Common.Entities.CatalogValuesInfo> ListValues(int catalogId);
    }
}
