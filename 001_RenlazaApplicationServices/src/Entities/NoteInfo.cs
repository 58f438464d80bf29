namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class NoteInfo
    {
        [DataMember(Name = "actionId")]
        public Renlaza.ASMS.Entities.NoteType ActionId { get; set; }

        [DataMember(Name = "actionName")]
        public string ActionName { get; set; }

        [DataMember(Name = "authorId")]
        public int /*guess*/ AuthorId { get; set; }

        [DataMember(Name = "authorName")]
        public string /*guess*/ AuthorName { get; set; }

        [DataMember(Name = "created")]
        public long? Created { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "descriptionNoHtml")]
        public string /*guess*/ DescriptionNoHtml { get; set; }

        [DataMember(Name = "detail")]
        public List<HistoryDetailInfo> Detail { get; set; }

        [DataMember(Name = "itemId")]
        public int /*guess*/ ItemId { get; set; }

        [DataMember(Name = "reviewCode")]
        public string /*guess*/ ReviewCode { get; set; }

        [DataMember(Name = "visible")]
        public bool /*guess*/ Visible { get; set; }
    }
}
