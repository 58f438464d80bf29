// Stand-in for the maker's Renlaza.CMDB.Interfaces.IComponent: the members the project calls.
namespace Renlaza.CMDB.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IComponent
    {
        void Add(Renlaza.CMDB.Entities.ComponentInfo entity);

        void Delete(int id);

        Renlaza.CMDB.Entities.ComponentInfo Get(int id);

        List<Renlaza.CMDB.Entities.ComponentInfo> ListbyCI(int id, bool p1);

        void Update(Renlaza.CMDB.Entities.ComponentInfo p0);
    }
}
