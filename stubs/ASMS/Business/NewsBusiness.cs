// Stand-in for the maker's ASMS news business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Stubs;

    /// <summary>
    /// News over the store's NewsInfo list.
    /// </summary>
    public class NewsBusiness : INews
    {
        /// <summary>
        /// The news of the project, by their order, then the newest first.
        /// </summary>
        public List<NewsInfo> ListbyProject(int id)
        {
            return Store.Table<NewsInfo>().Where(x => x.ProjectId == id)
                .OrderBy(x => x.Order ?? int.MaxValue).ThenByDescending(x => x.NewsDate).ToList();
        }

        /// <summary>
        /// The news of the project whose title, subtitle or body contains the text.
        /// </summary>
        public List<NewsInfo> SearchbyProject(string p0, int id)
        {
            return ListbyProject(id).Where(x => DirectoryQuery.Matches(p0, x.Title, x.Subtitle, x.Body)).ToList();
        }
    }
}
