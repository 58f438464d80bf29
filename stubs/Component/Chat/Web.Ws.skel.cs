// Stand-in for the maker's Renlaza.Component.Chat.Web.Ws types that the project names (members in the files beside).
namespace Renlaza.Component.Chat.Web.Ws
{
    using System;
    using System.Collections.Generic;

    public partial class ChatService
    {
    }
}
