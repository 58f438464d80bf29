// Stand-in for the maker's Renlaza.ASMS.Interfaces.INews: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface INews
    {
        List<Renlaza.ASMS.Entities.NewsInfo> ListbyProject(int id);

        List<Renlaza.ASMS.Entities.NewsInfo> SearchbyProject(string p0, int id);
    }
}
