/*
 * Carries one knowledge article with its content, authorship, ratings, state and flags as a data
 * contract. Most ids are nullable, so missing keys stay null, while Id, ReasonId and Public fall
 * back to 0 and the two bool flags to false.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class ArticleInfo
    {
        /// <summary>
        /// The key is spelled "autorId" and a peer must use exactly that key; renaming the property
        /// does not change it.
        /// </summary>
        [DataMember(Name = "autorId")]
        public int? AutorId { get; set; }

        [DataMember(Name = "classId")]
        public int? ClassId { get; set; }

        [DataMember(Name = "content")]
        public string Content { get; set; }

        [DataMember(Name = "created")]
        public long? Created { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "groupId")]
        public int? GroupId { get; set; }

        /// <summary>
        /// HitTotal and RatingTotal are nullable doubles, so a total of 0 stays distinct from a
        /// missing one.
        /// </summary>
        [DataMember(Name = "hitTotal")]
        public double? HitTotal { get; set; }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "identifier")]
        public string Identifier { get; set; }

        /// <summary>
        /// InterfaceId is text in this contract, not a number.
        /// </summary>
        [DataMember(Name = "interfaceId")]
        public string InterfaceId { get; set; }

        [DataMember(Name = "isFavorite")]
        public bool IsFavorite { get; set; }

        /// <summary>
        /// IsPublic (bool, key "isPublic") and Public (int, key "public") are separate members, and
        /// nothing in this class keeps them consistent with each other.
        /// </summary>
        [DataMember(Name = "isPublic")]
        public bool IsPublic { get; set; }

        [DataMember(Name = "keyword")]
        public string Keyword { get; set; }

        [DataMember(Name = "lastModified")]
        public long? LastModified { get; set; }

        [DataMember(Name = "modifierId")]
        public int? ModifierId { get; set; }

        [DataMember(Name = "openedDate")]
        public long? OpenedDate { get; set; }

        [DataMember(Name = "projectId")]
        public int? ProjectId { get; set; }

        [DataMember(Name = "public")]
        public int Public { get; set; }

        [DataMember(Name = "ratingTotal")]
        public double? RatingTotal { get; set; }

        [DataMember(Name = "reasonId")]
        public int ReasonId { get; set; }

        [DataMember(Name = "reasonName")]
        public string ReasonName { get; set; }

        [DataMember(Name = "responsibleId")]
        public int? ResponsibleId { get; set; }

        [DataMember(Name = "stateId")]
        public int? StateId { get; set; }

        [DataMember(Name = "stateName")]
        public string StateName { get; set; }

        [DataMember(Name = "stringStateColor")]
        public string StringStateColor { get; set; }

        [DataMember(Name = "title")]
        public string Title { get; set; }

        [DataMember(Name = "typeId")]
        public int? TypeId { get; set; }

        [DataMember(Name = "typeName")]
        public string TypeName { get; set; }

        [DataMember(Name = "url")]
        public string Url { get; set; }
    }
}
