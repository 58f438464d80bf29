// Stand-in for the maker's settings service: reads the settings an administrator made from the stand-in's store.
namespace Renlaza.Common.Settings
{
    using Renlaza.ASMS.Entities;
    using Renlaza.Common.Entities;

    /// <summary>
    /// Reads one setting of an application.
    /// </summary>
    public interface ISetting
    {
        T GetValue<T>(string key, ApplicationCode applicationCode, int? tenantId = null, RenlazaType? typeName = null);
    }
}

namespace Renlaza.ASMS.Entities
{
    using Renlaza.Common.Entities;

    /// <summary>
    /// One setting: its key and value, for an application, and optionally a project and a type.
    /// </summary>
    public partial class SettingInfo
    {
        public string Key { get; set; }

        public string Value { get; set; }

        public ApplicationCode ApplicationCode { get; set; }

        public int? ProjectId { get; set; }

        public RenlazaType? Type { get; set; }
    }
}

namespace Renlaza.ASMS.Interfaces
{
    /// <summary>
    /// The ASMS settings service.
    /// </summary>
    public partial interface ISetting : Common.Settings.ISetting
    {
    }
}

namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.Common.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// Settings over the store's SettingInfo list.
    /// </summary>
    public class SettingBusiness : Interfaces.ISetting
    {
        /// <summary>
        /// The settings of an application.
        /// </summary>
        public List<SettingInfo> List(ApplicationCode applicationCode)
        {
            return Store.Table<SettingInfo>().Where(x => x.ApplicationCode == applicationCode).ToList();
        }

        /// <summary>
        /// The settings of an application that hold for the project and the type (general ones included).
        /// </summary>
        public List<SettingInfo> List(ApplicationCode applicationCode, int? projectId, RenlazaType? type)
        {
            return Store.Table<SettingInfo>().Where(x => x.ApplicationCode == applicationCode
                && (x.ProjectId == null || x.ProjectId == projectId) && (x.Type == null || x.Type == type)).ToList();
        }

        /// <summary>
        /// The value of the setting with that key and application, the project's own before the
        /// general one; default(T) when there is none.
        /// </summary>
        public T GetValue<T>(string key, ApplicationCode applicationCode, int? tenantId = null, RenlazaType? typeName = null)
        {
            var setting = Store.Table<SettingInfo>()
                .Where(x => x.Key == key && x.ApplicationCode == applicationCode && (x.Type == null || x.Type == typeName))
                .Where(x => x.ProjectId == null || x.ProjectId == tenantId)
                .OrderBy(x => x.ProjectId == null ? 1 : 0)
                .FirstOrDefault();
            if (setting == null || setting.Value == null)
            {
                return default(T);
            }

            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (type == typeof(bool) && (setting.Value == "1" || setting.Value == "0"))
            {
                return (T)(object)(setting.Value == "1");
            }

            return (T)TypeDescriptor.GetConverter(type).ConvertFromInvariantString(setting.Value);
        }
    }
}
