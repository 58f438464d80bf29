// Stand-in for the maker's chat conversation part (ChatFactory.Chat): the conversations and connections kept in the stand-in's store.
namespace Renlaza.Component.Chat.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.Component.Chat.Entities;

    public class ChatModule
    {
        /// <summary>
        /// The messages of the session, in order. The role, number and text are passed as User, 0
        /// and empty by every caller and select nothing here.
        /// </summary>
        public List<ConversationInfo> GetChat(int sessionId, PersonRoles role, int p2, string p3)
        {
            lock (ChatData.Sync)
            {
                return ChatData.Conversations.Where(x => x.SessionId == sessionId).OrderBy(x => x.Date).ThenBy(x => x.Id).Select(ChatData.Copy).ToList();
            }
        }

        /// <summary>
        /// Keeps the custom parameters of the connection with that Id (recording the connection
        /// when it is not known yet); gives the stored connection.
        /// </summary>
        public ConnectionInfo UpdateConnection(ConnectionInfo connection)
        {
            if (connection == null)
            {
                throw new ArgumentNullException(nameof(connection));
            }

            if (string.IsNullOrEmpty(connection.Id))
            {
                throw new ArgumentException("ConnectionIdIsRequired");
            }

            lock (ChatData.Sync)
            {
                var table = ChatData.Connections;
                var record = table.FirstOrDefault(x => x.Id == connection.Id);
                if (record == null)
                {
                    record = new ConnectionInfo { Id = connection.Id };
                    table.Add(record);
                }

                record.CustomParametersObject = connection.CustomParametersObject;
                return ChatData.Copy(record);
            }
        }
    }
}
