// Stand-in for the maker's CMDB baseline business service: in-memory, over the stand-in's store.
namespace Renlaza.CMDB.Business
{
    using System;
    using System.Linq;
    using Renlaza.CMDB.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// The baselines of the CIs (CIBaseLine, kept by <see cref="CIBusiness"/> at each update).
    /// </summary>
    public class BaseLineBusiness : Interfaces.IBaseLine
    {
        /// <summary>
        /// Brings the baseline's CI back to the record and the links to other CIs it had then
        /// (links to CIs deleted since are left out); the record it replaces becomes a baseline.
        /// </summary>
        public void Restore(int id)
        {
            var baseLine = Store.Find<CIBaseLine>(id);
            if (baseLine == null || baseLine.CI == null)
            {
                throw new ArgumentException("InvalidBaseLineId");
            }

            var record = CmdbData.CopyCI(baseLine.CI);
            record.Id = baseLine.CIId;
            new CIBusiness().Save(record, false);
            lock (CmdbData.Sync)
            {
                var relations = Store.Table<CIRelation>();
                relations.RemoveAll(x => x.Kind == CIRelationKind.CI && (x.CIId == baseLine.CIId || x.RelatedId == baseLine.CIId));
                foreach (var relation in baseLine.Relations.Where(x => x.Kind == CIRelationKind.CI))
                {
                    if (Store.Find<CIInfo>(relation.CIId) != null && Store.Find<CIInfo>(relation.RelatedId) != null)
                    {
                        var copy = CmdbData.Copy(relation);
                        copy.Id = 0;
                        Store.Add(copy);
                    }
                }
            }
        }
    }
}
