// Stand-in for the maker's Renlaza.ASDK.Interfaces.IItemTemplate: the members the project calls.
namespace Renlaza.ASDK.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IItemTemplate
    {
        void Add(Renlaza.ASDK.Entities.ItemTemplateInfo newItemTemplate);

        void Delete(int id);

        Renlaza.ASDK.Entities.ItemTemplateInfo GetObject(int value);

        Renlaza.ASDK.Entities.ItemInfo GetObjectfromTemplate(int templateId);

        List<Renlaza.ASDK.Entities.ItemTemplateInfo> ListbyProject(int projectId, Renlaza.ASMS.Entities.RenlazaType itemType);

        void Update(Renlaza.ASDK.Entities.ItemTemplateInfo itemTemplateToUpdate);
    }
}
