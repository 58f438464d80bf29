// Stand-in for the maker's Renlaza.ASMS.Interfaces.IProjects: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IProjects
    {
        List<Renlaza.ASMS.Entities.ProjectInfo> ListAll();

        List<Renlaza.ASMS.Entities.ProjectInfo> ListAllByClient(int value);

        List<Renlaza.ASMS.Entities.ProjectInfo> ListByClient(object value);

        List<Renlaza.ASMS.Entities.ProjectInfo> ListBySpecialist(object value);
    }
}
