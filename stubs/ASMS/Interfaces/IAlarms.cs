// Stand-in for the maker's Renlaza.ASMS.Interfaces.IAlarms: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IAlarms
    {
        void Delete(int id);

        Renlaza.Common.Entities.AlertInfo GetObject(int id);

        List<Renlaza.Common.Entities.AlertInfo> List(object p0, Renlaza.Common.Entities.AlertSeverityCode? _Severity, Renlaza.Common.Entities.AlertStatusCode? _State, int? categoryId);

        List<Renlaza.Common.Entities.AlertCategoryInfo> ListCategories();

        List<Renlaza.Common.Entities.AlertInfo> Search(string search, object p1, Renlaza.Common.Entities.AlertSeverityCode? _Severity, Renlaza.Common.Entities.AlertStatusCode? _State, int? categoryId);

        void Update(Renlaza.Common.Entities.AlertInfo alert);
    }
}
