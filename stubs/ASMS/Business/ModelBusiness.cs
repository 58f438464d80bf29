// Stand-in for the maker's ASMS model business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Stubs;

    /// <summary>
    /// Models (workflows of an item type) over the store's ModelInfo list; a category's default
    /// model per type is its CategoryTypeInfo record.
    /// </summary>
    public class ModelBusiness : IModel
    {
        /// <summary>
        /// The default model of the category for the item type, or null when it has none.
        /// </summary>
        public ModelInfo GetDefault(int categoryId, RenlazaType itemType)
        {
            var modelId = Store.Table<CategoryTypeInfo>()
                .Where(x => x.CategoryId == categoryId && x.Type == itemType && x.ModelId.HasValue)
                .Select(x => x.ModelId).FirstOrDefault();
            return Store.Find<ModelInfo>(modelId);
        }

        /// <summary>
        /// The model with that Id, or null.
        /// </summary>
        public ModelInfo GetObject(int value)
        {
            return Store.Find<ModelInfo>(value);
        }

        /// <summary>
        /// The models of the item type.
        /// </summary>
        public List<ModelInfo> ListbyType(RenlazaType tabType)
        {
            return Store.Table<ModelInfo>().Where(x => x.Type == tabType).OrderBy(x => x.Name).ToList();
        }
    }
}
