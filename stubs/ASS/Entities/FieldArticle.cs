// Stand-in for the maker's Renlaza.ASS.Entities.FieldArticle: an article's additional-field values.
namespace Renlaza.ASS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class FieldArticle
    {
        public int AdditionalBool { get; set; }

        public DateTime? AdditionalDate { get; set; }

        public double AdditionalFloat { get; set; }

        public short AdditionalInt { get; set; }

        public string AdditionalString { get; set; }
    }
}
