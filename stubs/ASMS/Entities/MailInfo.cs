// Stand-in for the maker's Renlaza.ASMS.Entities.MailInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class MailInfo
    {
        public List<MailAttachmentInfo> Attachments { get; set; }

        public string Body { get; set; }

        public string Category { get; set; }

        public bool IsBodyHTML { get; set; }

        public string Receiver { get; set; }

        public string Subject { get; set; }
    }
}
