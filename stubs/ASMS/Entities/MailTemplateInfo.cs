// Stand-in for the maker's Renlaza.ASMS.Entities.MailTemplateInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class MailTemplateInfo
    {
        public string Body { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }

        public string Sender { get; set; }

        public string SenderName { get; set; }

        public string Subject { get; set; }
    }
}
