// Stand-in for the maker's Renlaza.ASMS.Interfaces.IRelationType: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IRelationType
    {
        List<Renlaza.ASMS.Entities.RelationTypeInfo> List(Renlaza.ASMS.Entities.RenlazaType? itemType, Renlaza.ASMS.Entities.RenlazaType relatedItemType);

        List<Renlaza.ASMS.Entities.RelationClassInfo> ListTargets(Renlaza.ASMS.Entities.RenlazaType itemType);
    }
}
