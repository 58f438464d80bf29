// Stand-in for the maker's Renlaza.ASS.Entities.ArticleInfo: the members the project calls.
namespace Renlaza.ASS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ArticleInfo
    {
        public List<Renlaza.ASMS.Entities.FieldDataInfo> Additionals { get; set; } = new List<Renlaza.ASMS.Entities.FieldDataInfo>();

        public int AuthorId { get; set; }

        public string AuthorName { get; set; }

        public int? ClassId { get; set; }

        public string Content { get; set; }

        public string Description { get; set; }

        public Renlaza.ASS.Entities.FieldArticle Fields { get; set; }

        public int? GroupId { get; set; }

        public string GroupName { get; set; }

        public double? HitTotal { get; set; }

        public int Id { get; set; }

        public string InterfaceId { get; set; }

        public bool isFavorite { get; set; }

        public bool IsPublic { get; set; }

        public string Keyword { get; set; }

        public DateTime? ModifiedDate { get; set; }

        public int ModifierId { get; set; }

        public DateTime? OpenedDate { get; set; }

        public int? ProjectId { get; set; }

        public string ProjectName { get; set; }

        public int Public { get; set; }

        public double? RatingTotal { get; set; }

        public int ReasonId { get; set; }

        public string ReasonName { get; set; }

        public int? ResponsibleId { get; set; }

        public string ResponsibleName { get; set; }

        public int? StateId { get; set; }

        public string StateName { get; set; }

        public string StrId { get; set; }

        public string StringStatusColor { get; set; }

        public string Title { get; set; }

        public int? TypeId { get; set; }

        public string TypeName { get; set; }

        public string Url { get; set; }
    }
}
