// Stand-in for the maker's Renlaza.ASMS.Interfaces.IModelProfiles: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IModelProfiles
    {
        List<Renlaza.ASMS.Entities.ModelProfileInfo> ListbyModel(Renlaza.ASMS.Entities.RenlazaType type, int id);
    }
}
