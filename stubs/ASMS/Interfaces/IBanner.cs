// Stand-in for the maker's Renlaza.ASMS.Interfaces.IBanner: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IBanner
    {
        List<Renlaza.ASMS.Entities.BannerInfo> ListbyProject(int id);
    }
}
