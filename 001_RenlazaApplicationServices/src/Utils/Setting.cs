/*
 * Reads a boolean setting for an application, project and optional type from the ISetting list,
 * and treats a missing setting as false.
 */
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;

namespace Renlaza.Application.Services.Utils
{
    public static class Setting
    {
        public static bool GetBool(string key, RenlazaType? type = null, ApplicationCode? appCode = null, int? projectId = null)
        {
            bool retorno = false;
    
            // appCode.Value throws InvalidOperationException when appCode is null.
            var setting = Renlaza.ASMS.Business.Factory.Resolve<ISetting>().List(appCode.Value, projectId, type).Find(x =>
                x.Key == key && (!type.HasValue || x.Type == type)
            );

            if (setting != null)
            {
                // The match is exact and case-sensitive, so "true" gives false.
                retorno = setting.Value == "1" || setting.Value == "True";
            }

            return retorno;
        }
    }
}
