// Stand-in for the maker's Renlaza.ASMS.Interfaces.IModel: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IModel
    {
        Renlaza.ASMS.Entities.ModelInfo GetDefault(int categoryId, Renlaza.ASMS.Entities.RenlazaType itemType);

        Renlaza.ASMS.Entities.ModelInfo GetObject(int value);

        List<Renlaza.ASMS.Entities.ModelInfo> ListbyType(Renlaza.ASMS.Entities.RenlazaType tabType);
    }
}
