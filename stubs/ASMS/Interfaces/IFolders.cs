// Stand-in for the maker's Renlaza.ASMS.Interfaces.IFolders: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IFolders
    {
        void AddItem(int folderId, Renlaza.ASMS.Entities.RenlazaType article, int id);

        void DeleteItem(int folderId, Renlaza.ASMS.Entities.RenlazaType article, int id);

        List<Renlaza.ASMS.Entities.FolderInfo> ListAllbyItem(int id, Renlaza.ASMS.Entities.RenlazaType article, int projectId, bool p3);

        List<Renlaza.ASMS.Entities.FolderInfo> ListAllbyProject(int id);

        List<Renlaza.ASMS.Entities.FolderInfo> ListAllbyProjectandType(int id, Renlaza.ASMS.Entities.RenlazaType itemType);

        List<Renlaza.ASMS.Entities.FolderInfo> ListAllChildrenbyProject(int categoryId, int id);

        IEnumerable<Renlaza.ASMS.Entities.FolderInfo> ListbyProjectandType(int id, Renlaza.ASMS.Entities.RenlazaType type);
    }
}
