// Stand-in for the maker's ASMS model profiles business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Stubs;

    /// <summary>
    /// Model profiles over the store's ModelProfileInfo list and the models they belong to
    /// (ModelProfileLink).
    /// </summary>
    public class ModelProfilesBusiness : IModelProfiles
    {
        /// <summary>
        /// The profiles of the model (its Id) of that item type.
        /// </summary>
        public List<ModelProfileInfo> ListbyModel(RenlazaType type, int id)
        {
            var profiles = new HashSet<int>(Store.Table<ModelProfileLink>()
                .Where(x => x.ModelId == id && x.ItemType == type).Select(x => x.ProfileId));
            return Store.Table<ModelProfileInfo>().Where(x => profiles.Contains(x.Id)).OrderBy(x => x.Name).ToList();
        }
    }
}
