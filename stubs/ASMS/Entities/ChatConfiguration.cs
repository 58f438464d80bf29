// Stand-in for the maker's Renlaza.ASMS.Entities.ChatConfiguration: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ChatConfiguration
    {
        public string Template { get; set; }
    }
}
