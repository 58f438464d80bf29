// Stand-in for the maker's Renlaza.Component.Chat.Web.Ws.ChatService: the chat component's web service, whose database settings and error log a host may replace.
namespace Renlaza.Component.Chat.Web.Ws
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Net;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using Renlaza.Component.Chat.Business;
    using Renlaza.Component.Chat.Entities;
    using Renlaza.Component.Util;

    /// <summary>
    /// What the chat component serves: the conversations it keeps.
    /// </summary>
    [ServiceContract]
    public interface IChatService
    {
        /// <summary>
        /// Every message kept, by session and in order.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "", ResponseFormat = WebMessageFormat.Json)]
        List<ConversationInfo> GetConversations();

        /// <summary>
        /// The messages of the session, in order.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "conversation/{sessionId}", ResponseFormat = WebMessageFormat.Json)]
        List<ConversationInfo> GetConversation(string sessionId);
    }

    public partial class ChatService : IChatService
    {
        /// <summary>
        /// The database the chat data is kept in.
        /// </summary>
        protected DbConfigurationInfo DBConfig { get; set; }

        /// <summary>
        /// Where the service reports its errors.
        /// </summary>
        protected IErrorLog Logger { get; set; }

        /// <inheritdoc/>
        public List<ConversationInfo> GetConversations()
        {
            return Logger.Logged(() =>
            {
                lock (ChatData.Sync)
                {
                    return ChatData.Conversations.OrderBy(x => x.SessionId).ThenBy(x => x.Date).ThenBy(x => x.Id).Select(ChatData.Copy).ToList();
                }
            });
        }

        /// <inheritdoc/>
        public List<ConversationInfo> GetConversation(string sessionId)
        {
            int id;
            if (!int.TryParse(sessionId, NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
            {
                throw new WebFaultException<string>("InvalidSessionId", HttpStatusCode.BadRequest);
            }

            return Logger.Logged(() => new ChatFactory(DBConfig, Logger).Chat.GetChat(id, PersonRoles.User, 0, string.Empty));
        }
    }
}
