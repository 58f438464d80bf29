// Stand-in for the maker's Renlaza.ASDK.Interfaces.ICategory: the members the project calls.
namespace Renlaza.ASDK.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface ICategory
    {
        Renlaza.ASDK.Entities.CategoryInfo GetObject(int id);

        List<Renlaza.ASDK.Entities.CategoryInfo> ListAllbyService(int id, bool p1);

        List<Renlaza.ASDK.Entities.CategoryInfo> ListbyServiceandRegistry(int serviceId, Renlaza.ASMS.Entities.RenlazaType itemType);

        List<Renlaza.ASDK.Entities.CategoryInfo> ListbyServiceandTypes(int p0, Renlaza.ASMS.Entities.RenlazaType[] listTypes);

        List<Renlaza.ASDK.Entities.CategoryInfo> ListChildrenbyServiceandRegistry(int p0, int serviceId, Renlaza.ASMS.Entities.RenlazaType pROBLEM);

        List<Renlaza.ASMS.Entities.CategoryTypeInfo> ListTypes(int value);
    }
}
