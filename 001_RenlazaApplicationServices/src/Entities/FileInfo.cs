/*
 * Carries metadata for one stored file: name, description, size, public flag, URL and the related
 * user's id and name.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class FileInfo
    {
        /// <summary>
        /// Date is nullable, so a missing date stays null.
        /// </summary>
        [DataMember(Name = "date")]
        public long? Date { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "isPublic")]
        public bool IsPublic { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Size is a non-nullable long, so values past int's limit of 2,147,483,647 still fit, and
        /// an absent size reads 0.
        /// </summary>
        [DataMember(Name = "size")]
        public long Size { get; set; }

        [DataMember(Name = "userId")]
        public int UserId { get; set; }

        [DataMember(Name = "userName")]
        public string UserName { get; set; }

        [DataMember(Name = "url")]
        public string Url { get; set; }
    }
}
