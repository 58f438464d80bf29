namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class FileInfo
    {
        [DataMember(Name = "date")]
        public long? Date { get; set; }

        [DataMember(Name = "description")]
        public string /*guess*/ Description { get; set; }

        [DataMember(Name = "id")]
        public int /*guess*/ Id { get; set; }

        [DataMember(Name = "isPublic")]
        public bool /*guess*/ IsPublic { get; set; }

        [DataMember(Name = "name")]
        public string /*guess*/ Name { get; set; }

        [DataMember(Name = "size")]
        public long Size { get; set; }

        [DataMember(Name = "userId")]
        public int /*guess*/ UserId { get; set; }

        [DataMember(Name = "userName")]
        public string /*guess*/ UserName { get; set; }

        [DataMember(Name = "url")]
        public string /*guess*/ Url { get; set; }
    }
}
