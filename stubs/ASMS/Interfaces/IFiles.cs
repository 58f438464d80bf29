// Stand-in for the maker's Renlaza.ASMS.Interfaces.IFiles: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IFiles
    {
        bool DeleteFile(int id, int? itemId, Renlaza.ASMS.Entities.RenlazaType _ItemType);

        byte[] DownloadFile(object id);

        void DownloadFile(int id, System.IO.MemoryStream data);

        Renlaza.Common.Entities.DocumentInfo GetFileInfo(int id);

        Renlaza.Common.Entities.DocumentInfo GetFileInfobyPath(string p0);

        List<Renlaza.Common.Entities.DocumentInfo> ListFilesInfo(int? id, Renlaza.ASMS.Entities.RenlazaType? type);

        int UploadFile(string fileName, string description, System.IO.Stream fileStream, int itemId, Renlaza.ASMS.Entities.RenlazaType itemType, bool fileIsPublic);
    }
}
