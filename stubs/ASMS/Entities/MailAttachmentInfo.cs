// Stand-in for the maker's Renlaza.ASMS.Entities.MailAttachmentInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class MailAttachmentInfo
    {
        public System.IO.Stream File { get; set; }

        public string Name { get; set; }
    }
}
