/*
 * Serializable news entry: title, subtitle, body, order, visibility, project id, the CodUser
 * number, and news and publish dates as nullable DateTime values.
 */
namespace Renlaza.Application.Services.Entities.USDK
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class News
    {
        [DataMember(Name = "body")]
        public string Body { get; set; }

        [DataMember(Name = "codUser")]
        public int CodUser { get; set; }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "newsDate")]
        public DateTime? NewsDate { get; set; }

        /// <summary>
        /// Order is a plain int, and this class does no sorting by it.
        /// </summary>
        [DataMember(Name = "order")]
        public int Order { get; set; }

        [DataMember(Name = "projectId")]
        public int ProjectId { get; set; }

        [DataMember(Name = "publishDate")]
        public DateTime? PublishDate { get; set; }

        [DataMember(Name = "subtitle")]
        public string Subtitle { get; set; }

        [DataMember(Name = "title")]
        public string Title { get; set; }

        /// <summary>
        /// Visible is an int, not a bool, so it carries whatever number is set; nothing here limits
        /// it to 0 or 1.
        /// </summary>
        [DataMember(Name = "visible")]
        public int Visible { get; set; }
    }
}
