// Stand-in for the maker's Renlaza.Component.Chat.Entities.PersonInfo: the members the project calls.
namespace Renlaza.Component.Chat.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class PersonInfo
    {
        public bool Active { get; set; }

        public string Email { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }
    }
}
