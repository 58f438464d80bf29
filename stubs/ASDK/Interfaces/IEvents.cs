// Stand-in for the maker's Renlaza.ASDK.Interfaces.IEvents: the members the project calls.
namespace Renlaza.ASDK.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IEvents
    {
        void Add(Renlaza.ASDK.Entities.EventInfo newevent);

        void AddEvent(int relatedItemId, int id, int relationTypeId);

        void Delete(int id);

        Renlaza.ASDK.Entities.EventInfo GetObject(int value);

        Renlaza.ASDK.Entities.ItemInfo GetObjectfromEvent(int id);

        List<Renlaza.ASDK.Entities.EventInfo> List(int value, Renlaza.ASDK.Entities.EventType? itemType, int? serviceId, Renlaza.ASMS.Entities.PageInfo countElement, Renlaza.ASMS.Entities.RepositoryType _Repository);

        void ReOpen(int id);

        List<Renlaza.ASDK.Entities.EventInfo> Search(string p0, int value, Renlaza.ASDK.Entities.EventType? itemType, int? serviceId, Renlaza.ASMS.Entities.PageInfo countElement, Renlaza.ASMS.Entities.RepositoryType _Repository);

        void Update(Renlaza.ASDK.Entities.EventInfo newevent);
    }
}
