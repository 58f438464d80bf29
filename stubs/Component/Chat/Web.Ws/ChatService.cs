// Stand-in for the maker's Renlaza.Component.Chat.Web.Ws.ChatService: the chat component's web service, whose database settings and error log a host may replace.
namespace Renlaza.Component.Chat.Web.Ws
{
    using System;
    using Renlaza.Component.Util;

    public partial class ChatService
    {
        /// <summary>
        /// The database the chat data is kept in.
        /// </summary>
        protected DbConfigurationInfo DBConfig { get; set; }

        /// <summary>
        /// Where the service reports its errors.
        /// </summary>
        protected IErrorLog Logger { get; set; }
    }
}
