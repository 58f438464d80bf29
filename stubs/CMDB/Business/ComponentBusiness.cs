// Stand-in for the maker's CMDB component business service: in-memory, over the stand-in's store.
namespace Renlaza.CMDB.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.CMDB.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// The components of the CIs (ComponentInfo).
    /// </summary>
    public class ComponentBusiness : Interfaces.IComponent
    {
        /// <summary>
        /// Stores a new component of its CI; the given record's Id is set to the new one.
        /// </summary>
        public void Add(ComponentInfo entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            if (Store.Find<CIInfo>(entity.CIId) == null)
            {
                throw new ArgumentException("InvalidCiId");
            }

            var record = CmdbData.Copy(entity);
            record.Id = 0;
            entity.Id = Store.Add(record);
        }

        /// <summary>
        /// Deletes the component.
        /// </summary>
        public void Delete(int id)
        {
            Store.Remove<ComponentInfo>(id);
        }

        /// <summary>
        /// A copy of the component with that Id, or null.
        /// </summary>
        public ComponentInfo Get(int id)
        {
            return CmdbData.Copy(Store.Find<ComponentInfo>(id));
        }

        /// <summary>
        /// The components of the CI (copies). The flag is passed as false by every caller and
        /// selects nothing here.
        /// </summary>
        public List<ComponentInfo> ListbyCI(int id, bool p1)
        {
            return Store.Table<ComponentInfo>().Where(x => x.CIId == id).OrderBy(x => x.Id).Select(CmdbData.Copy).ToList();
        }

        /// <summary>
        /// Replaces the stored component with the given one (keeping its category name when the
        /// category is the same and none is given).
        /// </summary>
        public void Update(ComponentInfo p0)
        {
            if (p0 == null)
            {
                throw new ArgumentNullException(nameof(p0));
            }

            lock (CmdbData.Sync)
            {
                var table = Store.Table<ComponentInfo>();
                var index = table.FindIndex(x => x.Id == p0.Id);
                if (index < 0)
                {
                    throw new ArgumentException("InvalidComponentId");
                }

                var record = CmdbData.Copy(p0);
                if (record.CategoryName == null && record.CategoryId == table[index].CategoryId)
                {
                    record.CategoryName = table[index].CategoryName;
                }

                table[index] = record;
            }
        }
    }
}
