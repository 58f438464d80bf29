// Stand-in for the maker's Renlaza.ASMS.Interfaces.IMail: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IMail
    {
        Renlaza.ASMS.Entities.MailTemplateInfo GetTemplate(int id);

        List<Renlaza.ASMS.Entities.MailTemplateInfo> ListTemplatesbyModel(int modelId, Renlaza.ASMS.Entities.RenlazaType itemType);

        void SendMail(Renlaza.ASMS.Entities.MailInfo mail, Renlaza.Common.Entities.ApplicationCode app, int? projectId);
    }
}
