// Stand-in for the maker's Renlaza.Component.Chat.Business.ChatRenlaza: the chat hub, whose database settings and error log a host may replace.
namespace Renlaza.Component.Chat.Business
{
    using System;
    using Renlaza.Component.Util;

    public partial class ChatRenlaza
    {
        /// <summary>
        /// The database the chat data is kept in.
        /// </summary>
        protected DbConfigurationInfo Configuration { get; set; }

        /// <summary>
        /// Where the hub reports its errors.
        /// </summary>
        protected IErrorLog Logger { get; set; }
    }
}
