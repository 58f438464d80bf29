// Stand-in for the maker's Renlaza.ASMS.Interfaces.IBrands: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IBrands
    {
        Renlaza.ASMS.Entities.BrandConsoleInfo GetConsole(int id, Renlaza.ASMS.Entities.RenlazaConsoleType _Console);

        List<Renlaza.ASMS.Entities.BrandInfo> List();
    }
}
