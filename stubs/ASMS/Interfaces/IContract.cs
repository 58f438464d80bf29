// Stand-in for the maker's Renlaza.ASMS.Interfaces.IContract: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IContract
    {
        void AddCi(int id, int relatedItemId);

        void DeleteCi(int id, int relatedItemId);

        List<Renlaza.ASMS.Entities.ContractInfo> ListbyCi(int id, Renlaza.ASMS.Entities.RenlazaType _RelatedItemType, bool isClosed);

        List<Renlaza.ASMS.Entities.ContractInfo> SearchnoCi(string filter, int projectId, int id, Renlaza.ASMS.Entities.RenlazaType documentType);
    }
}
