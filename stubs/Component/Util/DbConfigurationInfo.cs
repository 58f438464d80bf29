// Stand-in for the maker's Renlaza.Component.Util.DbConfigurationInfo: the members the project calls.
namespace Renlaza.Component.Util
{
    using System;
    using System.Collections.Generic;

    public partial class DbConfigurationInfo
    {
        public string ConnectionString { get; set; }

        public string Provider { get; set; }

        public string Schema { get; set; }
    }
}
