// Stand-in for the maker's Renlaza.ASMS.Entities.Generic: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public static partial class Generic
    {
        /// <summary>
        /// The id of the signed-in user of the request in hand (refused when there is no session).
        /// </summary>
        public static int? GetCurrentUser()
        {
            return Renlaza.Common.Security.RenlazaPrincipal.Current.RenlazaIdentity.Id;
        }

        /// <summary>
        /// The text with each {{Property}} tag (any case) replaced by the CI's value of that
        /// property, empty when it has none; a tag that names no property is left as it is.
        /// </summary>
        public static string ReplaceText(Renlaza.CMDB.Entities.CIInfo ciInfo, string uIUrl)
        {
            if (ciInfo == null || string.IsNullOrEmpty(uIUrl))
            {
                return uIUrl;
            }

            return System.Text.RegularExpressions.Regex.Replace(uIUrl, @"\{\{\s*(\w+)\s*\}\}", match =>
            {
                var property = ciInfo.GetType().GetProperty(match.Groups[1].Value, System.Reflection.BindingFlags.Public
                    | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
                if (property == null)
                {
                    return match.Value;
                }

                var value = property.GetValue(ciInfo, null);
                return value == null ? string.Empty : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            });
        }
    }
}
