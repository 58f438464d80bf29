// Stand-in for the maker's ASMS alarms business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.Common.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// Alerts (AlertInfo) and their categories (AlertCategoryInfo) over the store.
    /// </summary>
    public class AlarmsBusiness : Interfaces.IAlarms
    {
        private static readonly object Sync = new object();

        /// <summary>
        /// Deletes the alert.
        /// </summary>
        public void Delete(int id)
        {
            if (!Store.Remove<AlertInfo>(id))
            {
                throw new ArgumentException("InvalidAlertId");
            }
        }

        /// <summary>
        /// The alert with that Id, or null.
        /// </summary>
        public AlertInfo GetObject(int id)
        {
            return Store.Find<AlertInfo>(id);
        }

        /// <summary>
        /// The alerts (of the project, when one is given) of that severity, state and category
        /// (any, for the ones not given), newest first.
        /// </summary>
        public List<AlertInfo> List(object p0, AlertSeverityCode? _Severity, AlertStatusCode? _State, int? categoryId)
        {
            return Filter(p0, _Severity, _State, categoryId).ToList();
        }

        /// <summary>
        /// The active alert categories, by name.
        /// </summary>
        public List<AlertCategoryInfo> ListCategories()
        {
            return Store.Table<AlertCategoryInfo>().Where(x => x.IsActive).OrderBy(x => x.Name).ToList();
        }

        /// <summary>
        /// The alerts that <see cref="List"/> gives whose title, description or detail contains the text.
        /// </summary>
        public List<AlertInfo> Search(string search, object p1, AlertSeverityCode? _Severity, AlertStatusCode? _State, int? categoryId)
        {
            return Filter(p1, _Severity, _State, categoryId)
                .Where(x => string.IsNullOrEmpty(search) || Contains(x.Title, search) || Contains(x.Description, search) || Contains(x.Detail, search))
                .ToList();
        }

        /// <summary>
        /// Replaces the stored alert of the same Id.
        /// </summary>
        public void Update(AlertInfo alert)
        {
            lock (Sync)
            {
                var table = Store.Table<AlertInfo>();
                var index = table.FindIndex(x => x.Id == alert.Id);
                if (index < 0)
                {
                    throw new ArgumentException("InvalidAlertId");
                }

                table[index] = alert;
            }
        }

        private static IEnumerable<AlertInfo> Filter(object project, AlertSeverityCode? severity, AlertStatusCode? state, int? categoryId)
        {
            var projectId = project as int?;
            return Store.Table<AlertInfo>()
                .Where(x => projectId == null || x.ProjectId == projectId)
                .Where(x => severity == null || string.Equals(x.Severity, severity.ToString(), StringComparison.OrdinalIgnoreCase)
                    || x.Severity == ((int)severity.Value).ToString())
                .Where(x => state == null || x.Status == state)
                .Where(x => categoryId == null || x.CategoryId == categoryId)
                .OrderByDescending(x => x.CreationDate).ThenByDescending(x => x.Id);
        }

        private static bool Contains(string text, string search)
        {
            return text != null && text.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
