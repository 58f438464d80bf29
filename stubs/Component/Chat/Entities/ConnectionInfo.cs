// Stand-in for the maker's Renlaza.Component.Chat.Entities.ConnectionInfo: the members the project calls.
namespace Renlaza.Component.Chat.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ConnectionInfo
    {
        public string CustomParametersObject { get; set; }

        public string Id { get; set; }
    }
}
