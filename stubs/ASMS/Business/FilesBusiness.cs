// Stand-in for the maker's ASMS files business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.Common.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// Where a file (DocumentInfo of the same Id) belongs: the item it is attached to, if any, and
    /// its path in the file repository (as "Incident/12/report.pdf" or "ServiceDesk/Photos/5/me.jpg").
    /// </summary>
    public class StoredFile
    {
        public int Id { get; set; }

        public int? ItemId { get; set; }

        public RenlazaType? ItemType { get; set; }

        public string Path { get; set; }
    }

    /// <summary>
    /// The file repository: the files' descriptions in the store (DocumentInfo, StoredFile) and
    /// their contents on disk, under the folder RENLAZA_FILES names, else a folder in the temp
    /// folder, as &lt;root&gt;/&lt;id&gt;/&lt;name&gt;.
    /// </summary>
    public class FilesBusiness : Interfaces.IFiles
    {
        private static readonly object Sync = new object();

        /// <summary>
        /// The folder that holds the files' contents.
        /// </summary>
        public static string Root
        {
            get
            {
                var root = Environment.GetEnvironmentVariable("RENLAZA_FILES");
                return string.IsNullOrEmpty(root) ? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "renlaza-files") : root;
            }
        }

        /// <summary>
        /// Deletes the file (only when it is attached to that item, when one is named) and its
        /// contents; tells whether there was one.
        /// </summary>
        public bool DeleteFile(int id, int? itemId, RenlazaType _ItemType)
        {
            lock (Sync)
            {
                var place = Store.Find<StoredFile>(id);
                var document = Store.Find<DocumentInfo>(id);
                if (document == null || (itemId.HasValue && (place == null || place.ItemId != itemId || place.ItemType != _ItemType)))
                {
                    return false;
                }

                var folder = System.IO.Path.Combine(Root, id.ToString());
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }

                Store.Remove<StoredFile>(id);
                return Store.Remove<DocumentInfo>(id);
            }
        }

        /// <summary>
        /// The contents of the file with that Id (empty when it has none on disk), or null when there is no such file.
        /// </summary>
        public byte[] DownloadFile(object id)
        {
            var document = Store.Find<DocumentInfo>(Convert.ToInt32(id));
            if (document == null)
            {
                return null;
            }

            var file = ContentPath(document);
            return File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
        }

        /// <summary>
        /// Writes the contents of the file with that Id into the stream.
        /// </summary>
        public void DownloadFile(int id, MemoryStream data)
        {
            var bytes = DownloadFile((object)id);
            if (bytes == null)
            {
                throw new ArgumentException("InvalidFileId");
            }

            data.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// The file with that Id, or null.
        /// </summary>
        public DocumentInfo GetFileInfo(int id)
        {
            return Store.Find<DocumentInfo>(id);
        }

        /// <summary>
        /// The file at that path of the repository (slashes either way, any case), or null.
        /// </summary>
        public DocumentInfo GetFileInfobyPath(string p0)
        {
            var path = Normal(p0);
            var place = Store.Table<StoredFile>().FirstOrDefault(x => string.Equals(Normal(x.Path), path, StringComparison.OrdinalIgnoreCase));
            return place == null ? null : Store.Find<DocumentInfo>(place.Id);
        }

        /// <summary>
        /// The files attached to the item (to any item when there is no Id, of any type when there is no type), newest first.
        /// </summary>
        public List<DocumentInfo> ListFilesInfo(int? id, RenlazaType? type)
        {
            return Store.Table<StoredFile>()
                .Where(x => x.ItemId.HasValue && (id == null || x.ItemId == id) && (type == null || x.ItemType == type))
                .Select(x => Store.Find<DocumentInfo>(x.Id))
                .Where(x => x != null)
                .OrderByDescending(x => x.CreationDate).ThenByDescending(x => x.Id)
                .ToList();
        }

        /// <summary>
        /// Attaches the file to the item and gives its new Id; a file of the same name already
        /// attached to the item gets the new contents instead, and 0 is given.
        /// </summary>
        public int UploadFile(string fileName, string description, Stream fileStream, int itemId, RenlazaType itemType, bool fileIsPublic)
        {
            if (string.IsNullOrWhiteSpace(fileName) || fileStream == null)
            {
                throw new ArgumentException("InvalidFile");
            }

            var name = System.IO.Path.GetFileName(fileName);
            byte[] bytes;
            using (var copy = new MemoryStream())
            {
                fileStream.CopyTo(copy);
                bytes = copy.ToArray();
            }

            var userId = Generic.GetCurrentUser() ?? 0;
            var user = Store.Find<UserInfo>(userId);
            lock (Sync)
            {
                var place = Store.Table<StoredFile>().FirstOrDefault(x => x.ItemId == itemId && x.ItemType == itemType
                    && string.Equals(Store.Find<DocumentInfo>(x.Id)?.Name, name, StringComparison.OrdinalIgnoreCase));
                var document = place == null ? null : Store.Find<DocumentInfo>(place.Id);
                var added = document == null;
                if (added)
                {
                    document = new DocumentInfo { Name = name, CreatedBy = userId };
                    Store.Add(document);
                    Store.Add(new StoredFile { Id = document.Id, ItemId = itemId, ItemType = itemType, Path = itemType + "/" + itemId + "/" + name });
                }

                document.Description = description;
                document.IsPublic = fileIsPublic;
                document.Size = bytes.LongLength;
                document.CreationDate = DateTime.Now;
                document.LastModifiedUsername = user?.UserName ?? user?.Name;
                var file = ContentPath(document);
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
                File.WriteAllBytes(file, bytes);
                return added ? document.Id : 0;
            }
        }

        private static string ContentPath(DocumentInfo document)
        {
            var name = System.IO.Path.GetFileName(document.Name ?? string.Empty);
            return System.IO.Path.Combine(Root, document.Id.ToString(), string.IsNullOrEmpty(name) ? "content" : name);
        }

        private static string Normal(string path)
        {
            return (path ?? string.Empty).Replace('\\', '/').Trim();
        }
    }
}
