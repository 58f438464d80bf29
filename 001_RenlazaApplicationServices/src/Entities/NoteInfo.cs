/*
 * Carries one note record under key-mapped data members. ItemId and AuthorId are plain ints that
 * read as 0 when missing, while Created is a nullable raw long.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class NoteInfo
    {
        /// <summary>
        /// Typed as NoteType rather than int. ActionName is a separate string that whoever fills
        /// the object must set.
        /// </summary>
        [DataMember(Name = "actionId")]
        public Renlaza.ASMS.Entities.NoteType ActionId { get; set; }

        [DataMember(Name = "actionName")]
        public string ActionName { get; set; }

        [DataMember(Name = "authorId")]
        public int AuthorId { get; set; }

        [DataMember(Name = "authorName")]
        public string AuthorName { get; set; }

        [DataMember(Name = "created")]
        public long? Created { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "descriptionNoHtml")]
        public string DescriptionNoHtml { get; set; }

        /// <summary>
        /// Null when detail is absent and empty for an empty list, so check for null before
        /// iterating.
        /// </summary>
        [DataMember(Name = "detail")]
        public List<HistoryDetailInfo> Detail { get; set; }

        [DataMember(Name = "itemId")]
        public int ItemId { get; set; }

        [DataMember(Name = "reviewCode")]
        public string ReviewCode { get; set; }

        [DataMember(Name = "visible")]
        public bool Visible { get; set; }
    }
}
