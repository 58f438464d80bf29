// Stand-in for the maker's ASMS folders business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// An item type that a folder (FolderInfo) classifies.
    /// </summary>
    public class FolderType
    {
        public int Id { get; set; }

        public int FolderId { get; set; }

        public RenlazaType Type { get; set; }
    }

    /// <summary>
    /// An item (an article, a service...) filed in a folder.
    /// </summary>
    public class FolderItem
    {
        public int Id { get; set; }

        public int FolderId { get; set; }

        public RenlazaType ItemType { get; set; }

        public int ItemId { get; set; }
    }

    /// <summary>
    /// The folders of the projects (FolderInfo, a tree by ParentId), the item types each one
    /// classifies (FolderType) and the items filed in them (FolderItem).
    /// </summary>
    public class FoldersBusiness : Interfaces.IFolders
    {
        private static readonly object Sync = new object();

        /// <summary>
        /// Files the item in the folder (once).
        /// </summary>
        public void AddItem(int folderId, RenlazaType article, int id)
        {
            if (Store.Find<FolderInfo>(folderId) == null)
            {
                throw new ArgumentException("InvalidFolderId");
            }

            lock (Sync)
            {
                if (!Store.Table<FolderItem>().Any(x => x.FolderId == folderId && x.ItemType == article && x.ItemId == id))
                {
                    Store.Add(new FolderItem { FolderId = folderId, ItemType = article, ItemId = id });
                }
            }
        }

        /// <summary>
        /// Takes the item out of the folder.
        /// </summary>
        public void DeleteItem(int folderId, RenlazaType article, int id)
        {
            lock (Sync)
            {
                Store.Table<FolderItem>().RemoveAll(x => x.FolderId == folderId && x.ItemType == article && x.ItemId == id);
            }
        }

        /// <summary>
        /// The folders of the project in which the item is filed.
        /// </summary>
        public List<FolderInfo> ListAllbyItem(int id, RenlazaType article, int projectId, bool p3)
        {
            var folders = new HashSet<int>(Store.Table<FolderItem>().Where(x => x.ItemType == article && x.ItemId == id).Select(x => x.FolderId));
            return Described(Store.Table<FolderInfo>().Where(x => x.ProjectId == projectId && folders.Contains(x.Id)));
        }

        /// <summary>
        /// Every folder of the project.
        /// </summary>
        public List<FolderInfo> ListAllbyProject(int id)
        {
            return Described(Store.Table<FolderInfo>().Where(x => x.ProjectId == id));
        }

        /// <summary>
        /// The folders of the project that classify the item type.
        /// </summary>
        public List<FolderInfo> ListAllbyProjectandType(int id, RenlazaType itemType)
        {
            var folders = new HashSet<int>(Store.Table<FolderType>().Where(x => x.Type == itemType).Select(x => x.FolderId));
            return Described(Store.Table<FolderInfo>().Where(x => x.ProjectId == id && folders.Contains(x.Id)));
        }

        /// <summary>
        /// The folders of the project under the folder, at any depth.
        /// </summary>
        public List<FolderInfo> ListAllChildrenbyProject(int categoryId, int id)
        {
            var folders = Store.Table<FolderInfo>().Where(x => x.ProjectId == id).ToList();
            var found = new List<FolderInfo>();
            var parents = new HashSet<int> { categoryId };
            while (true)
            {
                var children = folders.Where(x => parents.Contains(x.ParentId) && x.Id != categoryId && !found.Contains(x)).ToList();
                if (children.Count == 0)
                {
                    break;
                }

                found.AddRange(children);
                parents = new HashSet<int>(children.Select(x => x.Id));
            }

            return Described(found);
        }

        /// <summary>
        /// The folders of the project that classify the item type.
        /// </summary>
        public IEnumerable<FolderInfo> ListbyProjectandType(int id, RenlazaType type)
        {
            return ListAllbyProjectandType(id, type);
        }

        /// <summary>
        /// The folders by name; one with no Hierarchy is given (as a copy) its path of names.
        /// </summary>
        private static List<FolderInfo> Described(IEnumerable<FolderInfo> folders)
        {
            return folders.OrderBy(x => x.Name).Select(x => string.IsNullOrEmpty(x.Hierarchy) ? WithPath(x) : x).ToList();
        }

        private static FolderInfo WithPath(FolderInfo folder)
        {
            var names = new List<string>();
            var seen = new HashSet<int>();
            for (var current = folder; current != null && seen.Add(current.Id); current = Store.Find<FolderInfo>(current.ParentId))
            {
                names.Insert(0, current.Name);
            }

            return new FolderInfo
            {
                Hierarchy = string.Join("/", names),
                Id = folder.Id,
                ImageIndex = folder.ImageIndex,
                Name = folder.Name,
                ParentId = folder.ParentId,
                ProjectId = folder.ProjectId,
                StatusId = folder.StatusId,
                StatusName = folder.StatusName
            };
        }
    }
}
