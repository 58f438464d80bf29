// Stand-in helper for the maker's chat component: its tables in the stand-in's store (Renlaza.Stubs.Store).
namespace Renlaza.Component.Chat.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;
    using Renlaza.Component.Chat.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// A person's role in a chat project.
    /// </summary>
    internal sealed class ChatPersonRole
    {
        public int Id { get; set; }

        public int PersonId { get; set; }

        public int ProjectId { get; set; }

        public PersonRoles Role { get; set; }
    }

    /// <summary>
    /// The chat tables, named apart from the platform's tables of the same entity names, and the
    /// lock their changes take. Callers get copies, never the stored records.
    /// </summary>
    internal static class ChatData
    {
        internal static readonly object Sync = new object();

        internal static List<ProjectInfo> Projects => Store.Table<ProjectInfo>("ChatProject");

        internal static List<PersonInfo> People => Store.Table<PersonInfo>("ChatPerson");

        internal static List<ChatPersonRole> Roles => Store.Table<ChatPersonRole>("ChatPersonRole");

        internal static List<ConversationInfo> Conversations => Store.Table<ConversationInfo>("ChatConversation");

        internal static List<ConnectionInfo> Connections => Store.Table<ConnectionInfo>("ChatConnection");

        /// <summary>
        /// The Id after the greatest of the table.
        /// </summary>
        internal static int NextId<T>(List<T> table, Func<T, int> id)
        {
            return table.Select(id).DefaultIfEmpty(0).Max() + 1;
        }

        /// <summary>
        /// A copy of the record, or null.
        /// </summary>
        internal static T Copy<T>(T item) where T : class
        {
            return item == null ? null : JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(item));
        }
    }
}
