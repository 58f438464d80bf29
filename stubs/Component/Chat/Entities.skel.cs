// Stand-in for the maker's Renlaza.Component.Chat.Entities types that the project names (members in the files beside).
namespace Renlaza.Component.Chat.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ConnectionInfo
    {
    }

    public partial class ConversationInfo
    {
    }

    public partial class PersonInfo
    {
    }

    public partial class ProjectInfo
    {
    }
}
