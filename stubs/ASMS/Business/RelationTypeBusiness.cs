// Stand-in for the maker's ASMS relation type business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Stubs;

    /// <summary>
    /// Relation types over the store's RelationTypeInfo list. A stored type reads from its source
    /// to its target; seen from the target it is given reversed (IsReverse, names swapped).
    /// </summary>
    public class RelationTypeBusiness : IRelationType
    {
        /// <summary>
        /// The relation types from the item type (any when null) to the related item type: the
        /// stored ones in that direction, then the reversed ones stored the other way.
        /// </summary>
        public List<RelationTypeInfo> List(RenlazaType? itemType, RenlazaType relatedItemType)
        {
            var table = Store.Table<RelationTypeInfo>();
            var direct = table.Where(x => (itemType == null || x.SourceType == itemType) && x.TargetType == relatedItemType);
            var reverse = table.Where(x => x.SourceType == relatedItemType && (itemType == null || x.TargetType == itemType))
                .Select(x => new RelationTypeInfo
                {
                    Id = x.Id,
                    IsBuiltin = x.IsBuiltin,
                    IsReverse = !x.IsReverse,
                    SourceName = x.TargetName,
                    SourceType = x.TargetType,
                    TargetName = x.SourceName,
                    TargetType = x.SourceType
                });
            return direct.Concat(reverse).ToList();
        }

        /// <summary>
        /// The item types the item type can be related to, from the relation types either way.
        /// </summary>
        public List<RelationClassInfo> ListTargets(RenlazaType itemType)
        {
            var table = Store.Table<RelationTypeInfo>();
            return table.Where(x => x.SourceType == itemType).Select(x => x.TargetType)
                .Concat(table.Where(x => x.TargetType == itemType).Select(x => x.SourceType))
                .Distinct()
                .Select(x => new RelationClassInfo { TargetId = (int)x })
                .ToList();
        }
    }
}
