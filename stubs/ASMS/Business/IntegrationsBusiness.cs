// Stand-in for the maker's ASMS integrations business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Stubs;

    /// <summary>
    /// Integrations over the store's IntegrationInfo list and the item types they handle
    /// (IntegrationScope).
    /// </summary>
    public class IntegrationsBusiness : IIntegrations
    {
        /// <summary>
        /// The integration the user is responsible for that handles the item type, or null.
        /// </summary>
        public IntegrationInfo GetbyUser(int idUser, RenlazaType configurationItem)
        {
            var handling = new HashSet<int>(Store.Table<IntegrationScope>()
                .Where(x => x.ItemType == configurationItem).Select(x => x.IntegrationId));
            return Store.Table<IntegrationInfo>()
                .FirstOrDefault(x => x.ResponsibleId == idUser && x.Id.HasValue && handling.Contains(x.Id.Value));
        }

        /// <summary>
        /// The integration with that Id, or null.
        /// </summary>
        public IntegrationInfo GetObject(int id)
        {
            return Store.Find<IntegrationInfo>(id);
        }
    }
}
