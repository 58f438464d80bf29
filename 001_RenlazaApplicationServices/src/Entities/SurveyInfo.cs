/*
 * Serializable survey record that ties a survey id to an item through ConceptItemId,
 * ComposedItemId and IdByProject. It also carries a name, a status name, an end date and a token.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class SurveyInfo
    {
        [DataMember(Name = "composedItemId")]
        public string ComposedItemId { get; set; }

        [DataMember(Name = "conceptItemId")]
        public int ConceptItemId { get; set; }

        /// <summary>
        /// EndDate is a nullable long, matching the other date fields of the non-USDK entities.
        /// </summary>
        [DataMember(Name = "endDate")]
        public long? EndDate { get; set; }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "idByProject")]
        public string IdByProject { get; set; }

        /// <summary>
        /// ItemType is a string here, unlike the RenlazaType enum used by RelationInfo and
        /// SimilarItemData. ItemTypeId carries a separate int beside it.
        /// </summary>
        [DataMember(Name = "itemType")]
        public string ItemType { get; set; }

        [DataMember(Name = "itemTypeId")]
        public int ItemTypeId { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "statusName")]
        public string StatusName { get; set; }

        [DataMember(Name = "token")]
        public string Token { get; set; }
    }
}
