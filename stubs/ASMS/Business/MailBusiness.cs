// Stand-in for the maker's ASMS mail business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Common.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// Mail templates over the store's MailTemplateInfo list and their models (MailTemplateLink).
    /// There is no mail server: a sent mail is kept in the store as a SentMail.
    /// </summary>
    public class MailBusiness : IMail
    {
        /// <summary>
        /// The template with that Id, or null.
        /// </summary>
        public MailTemplateInfo GetTemplate(int id)
        {
            return Store.Find<MailTemplateInfo>(id);
        }

        /// <summary>
        /// The templates offered for the model of that item type.
        /// </summary>
        public List<MailTemplateInfo> ListTemplatesbyModel(int modelId, RenlazaType itemType)
        {
            var templates = new HashSet<int>(Store.Table<MailTemplateLink>()
                .Where(x => x.ModelId == modelId && x.ItemType == itemType).Select(x => x.TemplateId));
            return Store.Table<MailTemplateInfo>().Where(x => templates.Contains(x.Id)).OrderBy(x => x.Name).ToList();
        }

        /// <summary>
        /// Sends the mail: records it (receiver, subject, body, attachment names) as sent now.
        /// A mail with no receiver is refused.
        /// </summary>
        public void SendMail(MailInfo mail, ApplicationCode app, int? projectId)
        {
            if (mail == null || string.IsNullOrWhiteSpace(mail.Receiver))
            {
                throw new ArgumentException("InvalidReceiver");
            }

            Store.Add(new SentMail
            {
                Receiver = mail.Receiver,
                Subject = mail.Subject,
                Body = mail.Body,
                Category = mail.Category,
                IsBodyHTML = mail.IsBodyHTML,
                ApplicationCode = app,
                ProjectId = projectId,
                SentDate = DateTime.Now,
                Attachments = (mail.Attachments ?? new List<MailAttachmentInfo>()).Select(x => x.Name).ToList()
            });
        }
    }
}
