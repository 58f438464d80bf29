// Stand-in for the maker's Renlaza.Component.Chat.Entities.ConversationInfo: one message of a chat session.
namespace Renlaza.Component.Chat.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ConversationInfo
    {
        public DateTime? Date { get; set; }

        public int Id { get; set; }

        public string Message { get; set; }

        public int PersonId { get; set; }

        public PersonRoles Role { get; set; }

        public int SessionId { get; set; }
    }
}
