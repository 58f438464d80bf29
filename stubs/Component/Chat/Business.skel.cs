// Stand-in for the maker's Renlaza.Component.Chat.Business types that the project names (members in the files beside).
namespace Renlaza.Component.Chat.Business
{
    using System;
    using System.Collections.Generic;

    public partial class ChatFactory
    {
    }

    public partial class ChatRenlaza
    {
    }
}
