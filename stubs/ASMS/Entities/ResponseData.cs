// Stand-in for the maker's Renlaza.ASMS.Entities.ResponseData: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ResponseData
    {
        public string Key { get; set; }

        public string /*guess*/ Value { get; set; }
    }
}
