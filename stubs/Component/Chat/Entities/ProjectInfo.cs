// Stand-in for the maker's Renlaza.Component.Chat.Entities.ProjectInfo: a chat project of an application and tenant, known by its code.
namespace Renlaza.Component.Chat.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ProjectInfo
    {
        public int ApplicationId { get; set; }

        public int Code { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }

        public int TenantId { get; set; }
    }
}
