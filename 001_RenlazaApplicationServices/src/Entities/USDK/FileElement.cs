/*
 * Describes one stored file as a data contract: id, name, description, URL, size and creation
 * time.
 */
namespace Renlaza.Application.Services.Entities.USDK
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class FileElement
    {
        /// <summary>
        /// Created is a nullable DateTime, unlike the long dates in the non-USDK entities, so its
        /// wire format depends on the serializer used.
        /// </summary>
        [DataMember(Name = "created")]
        public DateTime? Created { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "size")]
        public long Size { get; set; }

        [DataMember(Name = "url")]
        public string Url { get; set; }
    }
}
